/*
 * Decides whether passport accounts are used and puts a static front over the Passport singleton.
 * Initialize turns account mode on only when no license is registered and OnlyLicenseCode is
 * false. When account mode is off, the status properties return false or "" and the display
 * methods do nothing. When it is on, passport expiry and message events are forwarded through
 * Account's own static events. Until Initialize runs, account mode stays off.
 */
using System;
using System.Windows.Forms;
using log4net;
using Zenvitor.CommUtilities;
using Zenvitor.CommUtilities.Passport;

namespace Zenvitor.VideoDownloadCapture
{
    public static class Account
    {
        #region Constructors

        /// <summary>
        /// The flag is computed from RegisterMgr at the moment of the call. Each call made with
        /// account mode on adds another pair of handlers to Passport.Instance.
        /// </summary>
        public static void Initialize(Form parentForm)
        {
            //use server account
            _useAccount = !RegisterMgr.IsLicenseRegistered && !RegisterMgr.OnlyLicenseCode;
            if (_useAccount)
            {
                log.Info("Using account.");
                InitPassport(parentForm);
            }
        }

        #endregion

        #region Class: Account


        public delegate void NewMessageEventHandler(int newMessageCount);
        /// <summary>
        /// Both events start with an empty handler, so raising them never meets a null delegate,
        /// even with no subscribers.
        /// </summary>
        public static event NewMessageEventHandler NewMessage = new NewMessageEventHandler(c => { });
        public static event EventHandler PassportWillExpire = new EventHandler((c, e) => { });

        static bool _useAccount = false;

        public static bool UseAccount
        {
            get { return _useAccount; }
        }

        /// <summary>
        /// This field is only ever set to true, in the message handler, so once messages have
        /// arrived ShowAcountMessages stays true.
        /// </summary>
        private static bool _showMessage = false;
        public static bool ShowAcountMessages { get { return _useAccount && _showMessage; } }

        /// <summary>
        /// With account mode on, this is the opposite of IsExpired. With it off, IsActived and
        /// IsExpired are both false.
        /// </summary>
        public static bool IsActived
        {
            get
            {
                if (!_useAccount)
                    return false;

                return !CommUtilities.Passport.Passport.Instance.IsExpired;
            }
        }

        public static bool IsLogged
        {
            get
            {
                if (!_useAccount)
                    return false;
                //检查账号是否登录
                return Passport.Instance.IsLogged;
            }
        }

        public static bool IsExpired
        {
            get
            {
                if (!_useAccount)
                    return false;

                return Passport.Instance.IsExpired;
            }
        }

        public static string Email
        {
            get
            {
                if (!_useAccount)
                    return "";

                string email = Zenvitor.CommUtilities.Passport.Passport.Instance.UserEmail;
                return email;
            }
        }

        /// <summary>
        /// Opens the passport account view only in account mode.
        /// </summary>
        public static void Display(int type = 0)
        {
            if (!_useAccount)
                return;

            CommUtilities.Passport.Passport.Instance.DisplayPassportAccount();
        }

        public static void DisplayMessageCenter(Control caller)
        {
            if (!_useAccount)
                return;
            CommUtilities.Passport.Passport.Instance.DisplayPassportMessage();
        }

        #endregion

        #region Init,Active flow


        private static void InitPassport(Form parentForm)
        {
            // Expiry warnings are passed on with a null sender and empty arguments.
            Passport.Instance.OnPassportAccountWillExpire += new CommUtilities.Passport.Passport.OnPassportAccountWillExpireEventHandler((c, e) =>
            {
                log.Info("Passport will expire.");
                PassportWillExpire(null, EventArgs.Empty);
            });

            CommUtilities.Passport.Passport.Instance.OnPassportMessageAvaliable += new CommUtilities.Passport.Passport.OnPassportMessageAvaliableEventHandler((sender, newMessageCount) =>
                {
                    log.InfoFormat("OnPushedMessageAvaliable: {0}.", newMessageCount);
                    // The flag is set before NewMessage is raised, so subscribers that check
                    // ShowAcountMessages already see true.
                    _showMessage = true;
                    NewMessage(newMessageCount);
                });
        }

        private static ILog log = LogManager.GetLogger(typeof(Account));

        #endregion
    }
}
