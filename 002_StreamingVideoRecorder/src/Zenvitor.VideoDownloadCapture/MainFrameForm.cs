/*
 * Paints a custom main-window frame derived from FrameForm: a header band, the icon, a two-line
 * title, and a row of header buttons laid out right to left from the form's right edge (close,
 * max, min, then menu, apps, message, account, store). Each extra button has a pressed flag and a
 * hover flag. The mouse handlers set these flags, and each property setter invalidates only that
 * button's rectangle, so DrawButtons repaints just that button with the matching image. Clicks are
 * dispatched by hit-testing to empty virtual hooks. A separate DisableMaskForm covers the window
 * when it is deactivated while it cannot take focus, and it is hidden again on activation or
 * re-enable. The draggable header region is rebuilt on every size change, with the button strip
 * cut out of it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Zenvitor.Infrastructure;
using Zenvitor.Infrastructure.CommunicationHelper;

using ZenvitorWinApi;

namespace Zenvitor.VideoDownloadCapture
{
    public class MainFrameForm : FrameForm
    {
        /// <summary>
        /// Every button rectangle below is derived from these DPI-scaled values. buttonSize is
        /// static and shared by all instances; the margins are per instance but computed the same
        /// way.
        /// </summary>
        private static Size buttonSize = DpiHelper.GetScaledSize(18, 18);
        private int buttonTopMargin = DpiHelper.GetScaledValue(14, ScaleXY.Y);
        private int buttonRightMargin = DpiHelper.GetScaledValue(11, ScaleXY.X);
        private int buttonInnerSpacing = DpiHelper.GetScaledValue(9, ScaleXY.X);
        
        /// <summary>
        /// Static brushes shared by all instances and kept for the process lifetime. The brush on
        /// the next line draws Application.CompanyName in DrawTitle, and winTitleBrush draws the
        /// title text through WinTitleBrush.
        /// </summary>
        private static Brush winHeaderBrush = new SolidBrush(ResMgr.Table.MainHeaderBackColor);
        private static Brush zenvitorBrush = new SolidBrush(ResMgr.Table.MainTileColor);
        private static Brush winTitleBrush = new SolidBrush(ResMgr.Table.MainZenvitorColor);

        /// <summary>
        /// Null until the first size change, then rebuilt by UpdateWindowMovingRegion and handed to
        /// the base through the WindowMovingRegion override.
        /// </summary>
        private Region windowMovingRegion;

        /// <summary>
        /// Pressed and hovered state for each extra header button. Change these only through the
        /// protected properties below so the button area gets repainted.
        /// </summary>
        private bool mouseDownBtnMenu;
        private bool mouseHoverBtnMenu;
        private bool mouseDownBtnApps;
        private bool mouseHoverBtnApps;
        private bool mouseDownBtnMessage;
        private bool mouseHoverBtnMessage;
        private bool mouseDownBtnAccount;
        private bool mouseHoverBtnAccount;
        private bool mouseDownBtnStore;
        private bool mouseHoverBtnStore;

        protected override Brush WinHeaderBrush
        {
            get { return winHeaderBrush; }
        }
        protected override Brush WinTitleBrush
        {
            get { return winTitleBrush; }
        }
        /// <summary>
        /// Chinese and Japanese UI languages get Font15Bold and every other language gets
        /// Font14Bold. The next two properties branch on the same three languages.
        /// </summary>
        protected override Font TitleFont
        {
            get
            {
                if (AppSettings.Language == "ChineseSimplified" || AppSettings.Language == "ChineseTraditional" || AppSettings.Language == "Japanese")
                {
                    return Fonts.Font15Bold;
                }
                else
                {
                    return Fonts.Font14Bold;
                }
            }
        }
        private Font ZenvitorFont
        {
            get
            {
                if (AppSettings.Language == "ChineseSimplified" || AppSettings.Language == "ChineseTraditional" || AppSettings.Language == "Japanese")
                {
                    return Fonts.Font12;
                }
                else
                {
                    return Fonts.Font14;
                }
            }
        }
        /// <summary>
        /// Extra height that DrawTitle adds to the title rectangle: 6 scaled pixels for Chinese and
        /// Japanese, 4 otherwise.
        /// </summary>
        private int TitleRectDiff
        {
            get
            {
                if (AppSettings.Language == "ChineseSimplified" || AppSettings.Language == "ChineseTraditional" || AppSettings.Language == "Japanese")
                {
                    return DpiHelper.GetScaledValue(6, ScaleXY.Y);
                }
                else
                {
                    return DpiHelper.GetScaledValue(4, ScaleXY.Y);
                }
            }
        }
        /// <summary>
        /// Extra per-character spacing used by DrawTitle. It is non-zero only for the two Chinese
        /// languages, and never when App.IsSVR is true. A value of 0 makes DrawTitle draw the title
        /// in a single call.
        /// </summary>
        private int TitleTextSpacing
        {
            get
            {
                if (App.IsSVR)
                {
                    return 0;
                }

                if (AppSettings.Language == "ChineseSimplified" || AppSettings.Language == "ChineseTraditional")
                {
                    return DpiHelper.GetScaledValue(2, ScaleXY.X);
                }
                else
                {
                    return 0;
                }
            }
        }

        protected override Region WindowMovingRegion
        {
            get { return windowMovingRegion; }
        }
        /// <summary>
        /// Set to true in the constructor; OnDeactivate shows the disable mask only while this is
        /// true.
        /// </summary>
        public bool AutoDisableMask
        {
            get;
            set;
        }

        private bool showAccountAlert = false;
        public bool ShowAccountAlert
        {
            get { return showAccountAlert; }
            // Repaints only on an actual change. The invalidated area is the account button
            // rectangle grown by 12 unscaled pixels on each side, so the badge is covered too;
            // DrawButtonAlert places it up to 5 scaled pixels past the button's right edge.
            protected set
            {
                if (showAccountAlert == value) return;

                showAccountAlert = value;

                var rect = GetAccountButtonRect();
                rect.Inflate(12, 12);
                this.Invalidate(rect);
            }
        }

        private int newMessageCount = 0;
        public int NewMessageCount
        {
            get { return newMessageCount; }
            // Unlike ShowAccountAlert, this repaints even when the count is unchanged. It
            // invalidates the right half of the top 80 pixels, where the header buttons are laid
            // out from the right edge.
            protected set
            {
                if (newMessageCount != value)
                {
                    newMessageCount = value;
                }
                //update whole upper message right corner
                this.Invalidate(new Rectangle(this.Width / 2, 0, this.Width / 2, 80));
            }
        }

        /// <summary>
        /// The account button is drawn only when accounts are in use and Program.StartedByUnlimited
        /// is false. Otherwise GetAccountButtonRect is empty, so the button can never be hit
        /// either.
        /// </summary>
        public bool ShowAccountButton
        {
            get
            {
                return Account.UseAccount && !Program.StartedByUnlimited;
            }
        }

        /// <summary>
        /// One mask form per window, created with the field. The FormClosed handler from OnLoad
        /// sets it to null, which is why every use first checks for null and disposal.
        /// </summary>
        DisableMaskForm disableMask = new DisableMaskForm();
        /// <summary>
        /// Copies this window's current bounds onto the mask on every call, then shows it owned by
        /// subOwner, or by this window when subOwner is null. Hiding only clears Visible, so the
        /// same mask form is reused next time.
        /// </summary>
        public void ShowDisableMask(bool show, Form subOwner = null)
        {
            if (disableMask == null || disableMask.Disposing || disableMask.IsDisposed) return;

            disableMask.Bounds = this.Bounds;
            if (show)
            {
                disableMask.Owner = subOwner != null ? subOwner : this;
                disableMask.Show();
            }
            else
            {
                disableMask.Visible = false;
            }
        }

        /// <summary>
        /// AutoDisableMask defaults to true, so deactivation can show the mask unless a caller
        /// turns it off.
        /// </summary>
        public MainFrameForm()
        {
            InitializeComponent();

            AutoDisableMask = true;
        }

        /// <summary>
        /// Returns the base parameters unchanged.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                return base.CreateParams;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Owning the mask keeps it above this window. Once the mask closes, the reference is
            // dropped and ShowDisableMask returns early from then on.
            disableMask.Owner = this;
            disableMask.FormClosed += (sender, ee) =>
            {
                disableMask = null;
            };
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // After the first show, SetComposited gets false, and afterwards the inverse of
            // Visible on every visibility change. OnResize also passes false when the window is
            // minimized.
            SetComposited(false);
            this.VisibleChanged += (sender, ee) =>
            {
                SetComposited(!this.Visible);
            };
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Hiding the window also hides the mask. Showing the window again does not bring the
            // mask back.
            if (!this.Visible && disableMask != null)
            {
                disableMask.Visible = false;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if (this.WindowState == FormWindowState.Minimized)
            {
                SetComposited(false);
            }
            else
            {
                // Refresh repaints immediately because every header button position depends on
                // Width.
                this.Refresh();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            
            // The moving region depends on Width, so it is rebuilt after every size change.
            UpdateWindowMovingRegion();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);

            // The mask appears only when the window is visible but cannot take focus, for instance
            // while it is disabled, and only if AutoDisableMask is set.
            if (this.Visible && !this.CanFocus && AutoDisableMask)
            {
                ShowDisableMask(true);
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Any activation hides the mask. ShowDisableMask itself ignores a closed or disposed
            // mask.
            ShowDisableMask(false);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // Re-enabling the window removes the mask without waiting for it to be activated
            // again.
            if (this.Enabled && this.CanFocus)
            {
                ShowDisableMask(false);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Painting order is header band, icon, title, then buttons, so the buttons end up on
            // top. HEADER_HEIGHT and DefaultIconImg come from the base class.
            e.Graphics.FillRectangle(WinHeaderBrush, 0, 0, this.Width, HEADER_HEIGHT);
            e.Graphics.DrawImage(DefaultIconImg, GetIconRect());

            DrawTitle(e.Graphics);
            DrawButtons(e.Graphics);
        }

        /// <summary>
        /// Each of these setters invalidates only its own button rectangle and only when the value
        /// changes, so repeated mouse events over the same button cause no extra repaints.
        /// </summary>
        protected bool MouseDownBtnMenu
        {
            get { return mouseDownBtnMenu; }
            set
            {
                if (mouseDownBtnMenu != value)
                {
                    mouseDownBtnMenu = value;
                    this.Invalidate(GetMenuButtonRect());
                }
            }
        }
        protected bool MouseHoverBtnMenu
        {
            get { return mouseHoverBtnMenu; }
            set
            {
                if (mouseHoverBtnMenu != value)
                {
                    mouseHoverBtnMenu = value;
                    this.Invalidate(GetMenuButtonRect());
                }
            }
        }
        protected bool MouseDownBtnApps
        {
            get { return mouseDownBtnApps; }
            set
            {
                if (mouseDownBtnApps != value)
                {
                    mouseDownBtnApps = value;
                    this.Invalidate(GetAppsButtonRect());
                }
            }
        }
        protected bool MouseHoverBtnApps
        {
            get { return mouseHoverBtnApps; }
            set
            {
                if (mouseHoverBtnApps != value)
                {
                    mouseHoverBtnApps = value;
                    this.Invalidate(GetAppsButtonRect());
                }
            }
        }
        protected bool MouseDownBtnMessage
        {
            get { return mouseDownBtnMessage; }
            set
            {
                if (mouseDownBtnMessage != value)
                {
                    mouseDownBtnMessage = value;
                    this.Invalidate(GetMessageButtonRect());
                }
            }
        }
        protected bool MouseHoverBtnMessage
        {
            get { return mouseHoverBtnMessage; }
            set
            {
                if (mouseHoverBtnMessage != value)
                {
                    mouseHoverBtnMessage = value;
                    this.Invalidate(GetMessageButtonRect());
                }
            }
        }
        protected bool MouseDownBtnAccount
        {
            get { return mouseDownBtnAccount; }
            set
            {
                if (mouseDownBtnAccount != value)
                {
                    mouseDownBtnAccount = value;
                    this.Invalidate(GetAccountButtonRect());
                }
            }
        }
        protected bool MouseHoverBtnAccount
        {
            get { return mouseHoverBtnAccount; }
            set
            {
                if (mouseHoverBtnAccount != value)
                {
                    mouseHoverBtnAccount = value;
                    this.Invalidate(GetAccountButtonRect());
                }
            }
        }
        protected bool MouseDownBtnStore
        {
            get { return mouseDownBtnStore; }
            set
            {
                if (mouseDownBtnStore != value)
                {
                    mouseDownBtnStore = value;
                    this.Invalidate(GetStoreButtonRect());
                }
            }
        }
        protected bool MouseHoverBtnStore
        {
            get { return mouseHoverBtnStore; }
            set
            {
                if (mouseHoverBtnStore != value)
                {
                    mouseHoverBtnStore = value;
                    this.Invalidate(GetStoreButtonRect());
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Hover is exclusive along a chain: the base close/max/min flags (as left by
            // base.OnMouseMove), then menu, apps, store, message, account. Each button counts only
            // if none earlier in the chain is hovered, so at most one of these five flags is true.
            // Message and account also require their feature flags.
            MouseHoverBtnMenu = !MouseHoverBtnClose && !MouseHoverBtnMax && !MouseHoverBtnMin && GetMenuButtonRect().Contains(e.Location);
            MouseHoverBtnApps = !MouseHoverBtnClose && !MouseHoverBtnMax && !MouseHoverBtnMin && !MouseHoverBtnMenu && GetAppsButtonRect().Contains(e.Location);
            MouseHoverBtnStore = !MouseHoverBtnClose && !MouseHoverBtnMax && !MouseHoverBtnMin && !MouseHoverBtnMenu && !MouseHoverBtnApps && GetStoreButtonRect().Contains(e.Location);
            MouseHoverBtnMessage = Account.ShowAcountMessages && !MouseHoverBtnClose && !MouseHoverBtnMax && !MouseHoverBtnMin && !MouseHoverBtnMenu && !MouseHoverBtnApps && !MouseHoverBtnStore && GetMessageButtonRect().Contains(e.Location);
            MouseHoverBtnAccount = Account.UseAccount && !MouseHoverBtnClose && !MouseHoverBtnMax && !MouseHoverBtnMin && !MouseHoverBtnMenu && !MouseHoverBtnApps && !MouseHoverBtnStore && !MouseHoverBtnMessage && GetAccountButtonRect().Contains(e.Location);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // The pressed state uses the same exclusive chain as hover, so at most one of the five
            // pressed flags is set per mouse-down.
            MouseDownBtnMenu = !MouseDownBtnClose && !MouseDownBtnMax && !MouseDownBtnMin && GetMenuButtonRect().Contains(e.Location);
            MouseDownBtnApps = !MouseDownBtnClose && !MouseDownBtnMax && !MouseDownBtnMin && !MouseDownBtnMenu && GetAppsButtonRect().Contains(e.Location);
            MouseDownBtnStore = !MouseDownBtnClose && !MouseDownBtnMax && !MouseDownBtnMin && !MouseDownBtnMenu && !MouseDownBtnApps && GetStoreButtonRect().Contains(e.Location);
            MouseDownBtnMessage = Account.ShowAcountMessages && !MouseDownBtnClose && !MouseDownBtnMax && !MouseDownBtnMin && !MouseDownBtnMenu && !MouseDownBtnApps && !MouseDownBtnStore && GetMessageButtonRect().Contains(e.Location);
            MouseDownBtnAccount = Account.UseAccount && !MouseDownBtnClose && !MouseDownBtnMax && !MouseDownBtnMin && !MouseDownBtnMenu && !MouseDownBtnApps && !MouseDownBtnStore && !MouseDownBtnMessage && GetAccountButtonRect().Contains(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Any button release clears every pressed flag. The click action itself is handled in
            // OnMouseClick.
            MouseDownBtnMenu = MouseDownBtnApps = MouseDownBtnStore = MouseDownBtnMessage = MouseDownBtnAccount = false;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Leaving the form clears every hover flag, so no button stays highlighted.
            MouseHoverBtnMenu = MouseHoverBtnApps = MouseHoverBtnStore = MouseHoverBtnMessage = MouseHoverBtnAccount = false;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // Dispatch uses only hit-testing, not the pressed flags, and the first match wins in
            // the order menu, apps, store, message, account. A hidden button has an empty
            // rectangle and never matches.
            if (GetMenuButtonRect().Contains(e.Location))
            {
                OnMenuButtonClicked();
            }
            else if (GetAppsButtonRect().Contains(e.Location))
            {
                OnAppsButtonClicked();
            }
            else if (GetStoreButtonRect().Contains(e.Location))
            {
                OnStoreButtonClicked();
            }
            else if (GetMessageButtonRect().Contains(e.Location))
            {
                OnMessageButtonClicked();
            }
            else if (GetAccountButtonRect().Contains(e.Location))
            {
                OnAccountButtonClicked();
            }
        }

        /// <summary>
        /// Empty hooks; derived forms override them to act on the header buttons.
        /// </summary>
        protected virtual void OnAppsButtonClicked()
        {
        }
        protected virtual void OnMenuButtonClicked()
        {
        }
        protected virtual void OnStoreButtonClicked()
        {
        }
        protected virtual void OnMessageButtonClicked()
        {
        }
        protected virtual void OnAccountButtonClicked()
        {
        }

        protected override void DrawButtons(Graphics graphics)
        {
            // Each image is chosen as pressed over hover over normal. For menu, apps, store,
            // account and message, the image is skipped when the resource is null.
            Image closeImg = MouseDownBtnClose ? ResMgr.Table.HeaderCloseBtnDown : MouseHoverBtnClose ? ResMgr.Table.HeaderCloseBtnHover : ResMgr.Table.HeaderCloseBtnNormal;
            graphics.DrawImage(closeImg, GetCloseButtonRect());

            if (MaximizeBox)
            {
                // A maximized form shows the restore images in the maximize slot.
                var isMax = this.WindowState == FormWindowState.Maximized;

                var maxImg = isMax ? ResMgr.Table.HeaderRestoreBtnNormal : ResMgr.Table.HeaderMaxBtnNormal;
                if (MouseDownBtnMax)
                {
                    maxImg = isMax ? ResMgr.Table.HeaderRestoreBtnDown : ResMgr.Table.HeaderMaxBtnDown;
                }
                else if (MouseHoverBtnMax)
                {
                    maxImg = isMax ? ResMgr.Table.HeaderRestoreBtnHover : ResMgr.Table.HeaderMaxBtnHover;
                }

                graphics.DrawImage(maxImg, GetMaxButtonRect());
            }
            if (MinimizeBox)
            {
                var minImg = MouseDownBtnMin ? ResMgr.Table.HeaderMinBtnDown : MouseHoverBtnMin ? ResMgr.Table.HeaderMinBtnHover : ResMgr.Table.HeaderMinBtnNormal;
                graphics.DrawImage(minImg, GetMinButtonRect());
            }

            var menuImg = MouseDownBtnMenu ? ResMgr.Table.HeaderMenuDown : MouseHoverBtnMenu ? ResMgr.Table.HeaderMenuHover : ResMgr.Table.HeaderMenuNormal;
            if (menuImg != null)
            {
                graphics.DrawImage(menuImg, GetMenuButtonRect());
            }

            var appsImg = MouseDownBtnApps ? ResMgr.Table.HeaderAppsDown : MouseHoverBtnApps ? ResMgr.Table.HeaderAppsHover : ResMgr.Table.HeaderAppsNormal;
            if (appsImg != null)
            {
                graphics.DrawImage(appsImg, GetAppsButtonRect());
            }

            // The store button is hidden for Simplified Chinese, which matches GetStoreButtonRect
            // returning an empty rectangle.
            if (!App.IsChineseSimplified)
            {
                var pricingImg = MouseDownBtnStore ? ResMgr.Table.HeaderStoreDown : MouseHoverBtnStore ? ResMgr.Table.HeaderStoreHover : ResMgr.Table.HeaderStoreNormal;
                if (pricingImg != null)
                {
                    graphics.DrawImage(pricingImg, GetStoreButtonRect());
                }
            }

            if (ShowAccountButton)
            {
                var accountImg = MouseDownBtnAccount ? ResMgr.Table.HeaderAccountDown : MouseHoverBtnAccount ? ResMgr.Table.HeaderAccountHover : ResMgr.Table.HeaderAccountNormal; 
                var accountRect = GetAccountButtonRect();
                if (accountImg != null)
                {
                    graphics.DrawImage(accountImg, accountRect);
                }   
                if (ShowAccountAlert)
                {
                    // The account badge is drawn with count 0, so it shows the image only and no
                    // number.
                    DrawButtonAlert(graphics, accountRect, ResMgr.Table.HeaderAccountAlert, 0);
                }
            }

            
            if (Account.ShowAcountMessages)
            {
                var messageImg = MouseDownBtnMessage ? ResMgr.Table.HeaderMessageDown : MouseHoverBtnMessage ? ResMgr.Table.HeaderMessageHover : ResMgr.Table.HeaderMessageNormal;
                var messageRect = GetMessageButtonRect();
                if (messageImg != null)
                {
                    graphics.DrawImage(messageImg, messageRect);
                }
                if (NewMessageCount > 0)
                {
                    // DrawButtonAlert prints the count only for values 1 through 9; larger counts
                    // show the badge image alone.
                    DrawButtonAlert(graphics, messageRect, ResMgr.Table.HeaderMessageAlert, NewMessageCount);
                }
            }
        }
        /// <summary>
        /// Buttons run right to left from the right margin. Example with scale factor 1 and Width
        /// 800: close X = 800 - 11 - 18 = 771.
        /// </summary>
        protected override Rectangle GetCloseButtonRect()
        {
            return new Rectangle(this.Width - buttonRightMargin - buttonSize.Width, buttonTopMargin, buttonSize.Width, buttonSize.Height);
        }

        protected override Rectangle GetMaxButtonRect()
        {
            if (!MaximizeBox)
            {
                return Rectangle.Empty;
            }
            // Max sits one button width plus inner spacing left of close: 771 - 9 - 18 = 744.
            return new Rectangle(this.Width - buttonRightMargin - buttonSize.Width - buttonInnerSpacing - buttonSize.Width, buttonTopMargin, buttonSize.Width, buttonSize.Height);
        }

        protected override Rectangle GetMinButtonRect()
        {
            if (!MinimizeBox)
            {
                return Rectangle.Empty;
            }
            // Without a maximize box, min takes the max slot (744 in the example). Otherwise it
            // goes one slot further left, at 717.
            if (!MaximizeBox)
            {
                return new Rectangle(this.Width - buttonRightMargin - buttonSize.Width - buttonInnerSpacing - buttonSize.Width, buttonTopMargin, buttonSize.Width, buttonSize.Height);
            }
            return new Rectangle(this.Width - buttonRightMargin - buttonSize.Width - buttonInnerSpacing * 2 - buttonSize.Width * 2, buttonTopMargin, buttonSize.Width, buttonSize.Height);
        }

        protected override Rectangle GetTitleRect()
        {
           // A fixed, scaled rectangle that does not depend on the form width.
           return new Rectangle(DpiHelper.GetScaledPoint(52, 20), DpiHelper.GetScaledSize(248, 32));
        }

        /// <summary>
        /// Menu sits left of whichever close/max/min buttons exist, with a 10-scaled-pixel gap.
        /// Example with Width 800, both boxes and scale 1: 771 - 27 - 27 = 717, then 717 - 10 - 18
        /// = 689.
        /// </summary>
        protected Rectangle GetMenuButtonRect()
        {
            var x = this.Width - buttonRightMargin - buttonSize.Width;
            if (MaximizeBox)
            {
                x -= buttonSize.Width + buttonInnerSpacing;
            }
            if (MinimizeBox)
            {
                x -= buttonSize.Width + buttonInnerSpacing;
            }

            var spacing = DpiHelper.GetScaledValue(10, ScaleXY.X);
            x -= spacing + buttonSize.Width;  
            
            return new Rectangle(x, buttonTopMargin, buttonSize.Width, buttonSize.Height);
        }

        protected Rectangle GetAppsButtonRect()
        {
            // Apps is one slot left of menu: 689 - 9 - 18 = 662.
            var rect = GetMenuButtonRect();
            rect.X -= buttonInnerSpacing + buttonSize.Width;
            return rect;
        }

        protected Rectangle GetMessageButtonRect()
        {
            // Empty when messages are hidden, which also makes the button impossible to hover or
            // click. Otherwise it sits 20 scaled pixels plus one width left of apps: 662 - 38 =
            // 624.
            if (!Account.ShowAcountMessages)
            {
                return Rectangle.Empty;
            }
            var spacing = DpiHelper.GetScaledValue(20, ScaleXY.X);
            var rect = GetAppsButtonRect();
            rect.X -= spacing + buttonSize.Width;
            return rect;
        }

        protected Rectangle GetAccountButtonRect()
        {
            // Account chains off message when messages are shown and off apps otherwise. In the
            // example it lands at 624 - 38 = 586.
            if (!ShowAccountButton)
            {
                return Rectangle.Empty;
            }
            var spacing = DpiHelper.GetScaledValue(20, ScaleXY.X);
            var rect = Account.ShowAcountMessages ? GetMessageButtonRect() : GetAppsButtonRect();
            rect.X -= spacing + buttonSize.Width;
            return rect;
        }

        /// <summary>
        /// Store is the leftmost button. It is measured from the account rectangle when
        /// Account.UseAccount is true, else from message, else from apps. Example: 586 - 38 = 548.
        /// </summary>
        protected Rectangle GetStoreButtonRect()
        {
            if (App.IsChineseSimplified)
            {
                return Rectangle.Empty;
            }
            var spacing = DpiHelper.GetScaledValue(20, ScaleXY.X);
            var rect = Account.UseAccount ? GetAccountButtonRect() : Account.ShowAcountMessages ? GetMessageButtonRect() : GetAppsButtonRect();
            rect.X -= spacing + buttonSize.Width;
            return rect;
        }

        /// <summary>
        /// Disposes the previous region first. It then covers the header band: 0 to 868 scaled
        /// pixels, plus the rest of the width when the form is wider. Finally it cuts out a strip
        /// 260 scaled pixels wide ending one pixel before the right edge, at button height. With
        /// Width 800 that strip starts at 539, left of the store button at 548, so the buttons stay
        /// clickable rather than draggable.
        /// </summary>
        private void UpdateWindowMovingRegion()
        {
            if (windowMovingRegion != null) windowMovingRegion.Dispose();

            var logoRightX = DpiHelper.GetScaledValue(868, ScaleXY.X);
            windowMovingRegion = new Region(new Rectangle(0, 0, logoRightX, HEADER_HEIGHT));
            if (this.Width > logoRightX)
            {
                windowMovingRegion.Union(new Rectangle(logoRightX, 0, this.Width - logoRightX, HEADER_HEIGHT));
            }

            //remove buttons
            var w = DpiHelper.GetScaledValue(260,ScaleXY.X);
            windowMovingRegion.Exclude(new Rectangle(this.Width - 1 - w, DpiHelper.GetScaledValue(14, ScaleXY.Y), w, buttonSize.Height));
            
        }

        /// <summary>
        /// Draws the company name in the title rectangle moved up 3 scaled pixels and extended by
        /// TitleRectDiff. It then switches TitleTextFormat to bottom line alignment, so the title
        /// text stacks below the name in the same rectangle. That setting stays on the format
        /// object for later draws.
        /// </summary>
        private void DrawTitle(Graphics graphics)
        {
            var rect = GetTitleRect();
            rect.Y -= DpiHelper.GetScaledValue(3, ScaleXY.Y);
            rect.Height += TitleRectDiff;
            graphics.DrawString(Application.CompanyName, ZenvitorFont, zenvitorBrush, rect);
            
            if (TitleTextFormat != null)
            {
                TitleTextFormat.LineAlignment = StringAlignment.Far;
            }
            var titleText = App.MainWindowTitleText;
            // With an empty title, only the company-name line is drawn.
            if (string.IsNullOrEmpty(titleText))
            {
                return;
            }
            var titleTextSpacing = TitleTextSpacing;

            if (titleTextSpacing == 0)
            {
                graphics.DrawString(titleText, this.TitleFont, WinTitleBrush, rect, TitleTextFormat);
            }
            else
            {
                // In spaced mode, the whole title is measured with a layout width of 10000 so it
                // does not wrap. The average character width plus the spacing, truncated to an
                // int, becomes a fixed cell width, and each character is drawn in its own cell.
                // Example: 6 characters measuring 120 wide with spacing 2 give cells 22 wide at
                // Left, Left + 22, and so on.
                var drawStrWidth = (int)(graphics.MeasureString(titleText, TitleFont, 10000, TitleTextFormat).Width / titleText.Length + titleTextSpacing);
                for (int i = 0; i < titleText.Length; i++)
                {
                    graphics.DrawString(titleText.Substring(i, 1), this.TitleFont, WinTitleBrush, new Rectangle(rect.Left + drawStrWidth * i, rect.Top, drawStrWidth, rect.Height), TitleTextFormat);
                }
            }
        }

        /// <summary>
        /// The badge is 10 x 10 scaled pixels. It is bottom-aligned with the button and its right
        /// edge sits 5 scaled pixels past the button's right edge. The count is drawn in white 6 pt
        /// bold Arial, centered, only for 1 through 9. The font is created and disposed on every
        /// draw.
        /// </summary>
        private void DrawButtonAlert(Graphics graphics, Rectangle btnRect, Image img, int count)
        {
            var alertSize = DpiHelper.GetScaledSize(10, 10);
            //btnRect.Bottom position
            var alertRect = new Rectangle(btnRect.Right - alertSize.Width + DpiHelper.GetScaledValue(5, ScaleXY.X), btnRect.Bottom - alertSize.Height, alertSize.Width, alertSize.Height);

            graphics.DrawImage(img, alertRect);
            if (count > 0 && count < 10)
            {
                using (var smallFont = new Font("Arial", 6, FontStyle.Bold, GraphicsUnit.Point))
                {
                    graphics.DrawString(count.ToString(), smallFont, Brushes.White, alertRect, StrFormat.BothCentered);
                }
            }
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the designer container, if one exists, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: DPI auto-scaling from a 96 DPI base, with an initial client size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MainFrameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "MainFrameForm";
            this.Text = "MainForm";
            this.ResumeLayout(false);
        }
    }
}
