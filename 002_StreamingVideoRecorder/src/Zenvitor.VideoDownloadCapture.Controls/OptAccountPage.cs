/*
 * Builds an options page with one editable account row per site domain. It reads the rows from
 * AccountHelper.AuthenticationInfos and writes them back through AccountHelper.UpdateAccounts.
 * LoadConfigs fills accountCtrls from the stored accounts or, when there are none, from preset
 * domains, and hooks each row's Add and Remove events. Add opens a dialog and appends a row unless
 * its domain already exists, and Remove drops a row. Every change to accountCtrls is followed by
 * UpdateAccountCtrlsLayout, which restacks the rows and sets their buttons, and SaveConfigs turns
 * the rows back into records only after LoadConfigs has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lang = Zenvitor.CommUtilities.Lang;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    public class OptAccountPage : OptionsTabPage
    {
        /// <summary>
        /// Domains offered as blank rows when no accounts are stored; their order here is their
        /// order on screen.
        /// </summary>
        private static string[] presetDomains = new string[2]
        {
      "vimeo.com",
      "lynda.com"
        };
        /// <summary>
        /// Set only by LoadConfigs; until then accountCtrls is empty and SaveConfigs returns early,
        /// so an empty list built from no rows is never passed to AccountHelper.UpdateAccounts.
        /// </summary>
        private bool accountLoaded;
        /// <summary>
        /// Rows in display order; the same order drives the stacking in UpdateAccountCtrlsLayout
        /// and the order of records built by SaveConfigs.
        /// </summary>
        private List<AccountCtrl> accountCtrls;
        private IContainer components;
        private Panel pnlAccounts;

        public OptAccountPage()
        {
            this.accountCtrls = new List<AccountCtrl>();
            this.InitializeComponent();
            // Replaces the fixed 30-pixel left padding set in InitializeComponent with one scaled
            // for the current DPI.
            this.Padding = DpiHelper.GetScaledPadding(30, 0, 0, 0);
        }

        public override bool SaveConfigs()
        {
            if (!this.accountLoaded)
                return true;
            List<AccountHelper.SpiderVideoAuthenticationInfoEx> authenticationInfoList = new List<AccountHelper.SpiderVideoAuthenticationInfoEx>();
            foreach (AccountCtrl accountCtrl in this.accountCtrls)
            {
                // Rows whose domain is empty are skipped rather than saved as records.
                if (!string.IsNullOrEmpty(accountCtrl.Domain))
                    authenticationInfoList.Add(new AccountHelper.SpiderVideoAuthenticationInfoEx()
                    {
                        Domain = accountCtrl.Domain,
                        UserName = accountCtrl.UserName,
                        UserPassword = accountCtrl.Password,
                        Viewpassword = accountCtrl.ViewPassword,
                        UseViewPassword = accountCtrl.UseViewPassword
                    });
            }
            AccountHelper.UpdateAccounts(authenticationInfoList, true);
            return true;
        }

        protected override void LoadConfigs()
        {
            this.CreateAccountCtrls();
            this.accountLoaded = true;
        }

        private void CreateAccountCtrls()
        {
            AccountHelper.SpiderVideoAuthenticationInfoEx[] authenticationInfos = AccountHelper.AuthenticationInfos;
            // A null or empty stored list falls through to the preset domains.
            if (authenticationInfos != null && authenticationInfos.Length != 0)
            {
                foreach (AccountHelper.SpiderVideoAuthenticationInfoEx account in authenticationInfos)
                {
                    AccountCtrl accountCtrl = this.CreateAccountCtrl(account);
                    if (accountCtrl != null)
                        this.accountCtrls.Add(accountCtrl);
                }
            }
            else
            {
                foreach (string presetDomain in OptAccountPage.presetDomains)
                {
                    AccountCtrl accountCtrl = this.CreateAccountCtrl(new AccountHelper.SpiderVideoAuthenticationInfoEx()
                    {
                        Domain = presetDomain
                    });
                    if (accountCtrl != null)
                    {
                        this.accountCtrls.Add(accountCtrl);
                        // Preset records carry neither the flag nor a view password, so
                        // CreateAccountCtrl leaves the option off; only the vimeo.com row is
                        // switched on here.
                        if (presetDomain == "vimeo.com")
                            accountCtrl.UseViewPassword = true;
                    }
                }
            }
            // Events are hooked and rows added to the panel only after the whole list is built, so
            // the single layout pass below sees every row.
            for (int index = 0; index < this.accountCtrls.Count; ++index)
            {
                AccountCtrl accountCtrl = this.accountCtrls[index];
                accountCtrl.AddClick += new EventHandler(this.AccountCtrl_AddClick);
                accountCtrl.RemoveClick += new EventHandler(this.AccountCtrl_RemoveClick);
                this.pnlAccounts.Controls.Add(accountCtrl);
            }
            this.UpdateAccountCtrlsLayout();
        }

        private void AccountCtrl_AddClick(object sender, EventArgs e)
        {
            AccountCtrl accountCtrl = this.AddNewAccountCtrl();
            if (accountCtrl == null)
                return;
            this.accountCtrls.Add(accountCtrl);
            accountCtrl.AddClick += new EventHandler(this.AccountCtrl_AddClick);
            accountCtrl.RemoveClick += new EventHandler(this.AccountCtrl_RemoveClick);
            this.pnlAccounts.Controls.Add(accountCtrl);
            this.UpdateAccountCtrlsLayout();
        }

        private void AccountCtrl_RemoveClick(object sender, EventArgs e)
        {
            this.RemoveAccountCtrl(sender as AccountCtrl);
        }

        private AccountCtrl AddNewAccountCtrl()
        {
            AccountCreateForm accountCreateForm = new AccountCreateForm();
            // Cancelling the dialog or leaving the domain empty adds nothing.
            if (accountCreateForm.ShowDialog(this.FindForm()) != DialogResult.OK || string.IsNullOrEmpty(accountCreateForm.Domain))
                return null;
            foreach (AccountCtrl accountCtrl in this.accountCtrls)
            {
                // The comparison ignores case, so "Vimeo.com" matches an existing "vimeo.com" row;
                // the user is warned and the existing row is scrolled into view instead of adding
                // a duplicate.
                if (string.Compare(accountCreateForm.Domain, accountCtrl.Domain, true) == 0)
                {
                    MessageBoxForm.Show(this.FindForm(), string.Format(Lang.Get("domain_account_exist", false, false), accountCreateForm.Domain), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.pnlAccounts.ScrollControlIntoView(accountCtrl);
                    return null;
                }
            }
            return this.CreateAccountCtrl(new AccountHelper.SpiderVideoAuthenticationInfoEx()
            {
                Domain = accountCreateForm.Domain,
                UseViewPassword = accountCreateForm.ViewPassword
            });
        }

        private AccountCtrl CreateAccountCtrl(AccountHelper.SpiderVideoAuthenticationInfoEx account)
        {
            // Rejects a null record, an empty domain, or a domain with nothing before its first
            // dot; for example, ".com" splits into "" and "com", so no row is made.
            if (account == null || string.IsNullOrEmpty(account.Domain) || string.IsNullOrEmpty(account.Domain.Split('.')[0]))
                return null;
            // The view password option is on when the record asks for it or already holds a view
            // password.
            return new AccountCtrl()
            {
                Domain = account.Domain,
                UserName = account.UserName,
                Password = account.UserPassword,
                ViewPassword = account.Viewpassword,
                UseViewPassword = account.UseViewPassword || !string.IsNullOrEmpty(account.Viewpassword)
            };
        }

        private void RemoveAccountCtrl(AccountCtrl ctrl)
        {
            if (ctrl == null)
                return;
            // Removing from both the panel and the list keeps them in step, and the layout pass
            // then closes the gap.
            this.pnlAccounts.Controls.Remove(ctrl);
            this.accountCtrls.Remove(ctrl);
            this.UpdateAccountCtrlsLayout();
        }

        private void UpdateAccountCtrlsLayout()
        {
            // Rows are stacked downward from the panel's DisplayRectangle.Top, which shifts with
            // the scroll position, so rows line up while scrolled. Only the last row shows Add and
            // every row but the first shows Remove, so the first row can't be removed; with three
            // rows, row 0 shows neither button, row 1 shows Remove, and row 2 shows both.
            this.pnlAccounts.SuspendLayout();
            int top = this.pnlAccounts.DisplayRectangle.Top;
            for (int index = 0; index < this.accountCtrls.Count; ++index)
            {
                AccountCtrl accountCtrl = this.accountCtrls[index];
                accountCtrl.ShowAdd = index == this.accountCtrls.Count - 1;
                accountCtrl.ShowRemove = index > 0;
                accountCtrl.Location = new Point(0, top);
                top += accountCtrl.Height;
            }
            this.pnlAccounts.ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a single auto-scrolling panel fills the page, scaled from a 96 DPI
        /// base.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlAccounts = new Panel();
            this.SuspendLayout();
            this.pnlAccounts.AutoScroll = true;
            this.pnlAccounts.Dock = DockStyle.Fill;
            this.pnlAccounts.Location = new Point(30, 0);
            this.pnlAccounts.Name = "pnlAccounts";
            this.pnlAccounts.Size = new Size(470, 403);
            this.pnlAccounts.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add((Control)this.pnlAccounts);
            this.Name = nameof(OptAccountPage);
            this.Padding = new Padding(30, 0, 0, 0);
            this.ResumeLayout(false);
        }
    }
}
