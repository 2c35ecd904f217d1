/*
 * Keeps the list of user profiles with their PINs, loads and saves that list through
 * SharedMethods, and checks a PIN before switching the application's current user type. The
 * logged-in profile is not stored here: it is derived on each read from
 * Global.Instance.AppConfiguration.UserType, which Login and Initialize write and UserLogged,
 * IsAdministrator, IsUser, UserImage, UserName and UserType read. The administrator profile never
 * comes from the file; it is built on first use from PASSWORD_ADMIN. Load should run before Login,
 * because an empty stored list is filled with the default profiles there.
 */
using RendaLia;
using ObvaRo.Tools;
using RendaLia.Base;
using RendaLia.Data;
using RendaLia.Enum;

namespace RendaLia
{
    public class LoginManger : BaseManager
    {
        public const string FILENAME = "LoginManger.bin";
        public const int PIN_LEN = 6;
        public const string PASSWORD_ADMIN = "002468";
        private System.Collections.Generic.Dictionary<UserType, string> m_PasswordsDefault;
        /// <summary>
        /// Built once on first access, with one default PIN per non-administrator type; only
        /// Initialize reads it, to seed an empty list.
        /// </summary>
        private System.Collections.Generic.Dictionary<UserType, string> PasswordsDefault
        {
            get
            {
                if (m_PasswordsDefault == null)
                {
                    m_PasswordsDefault = new System.Collections.Generic.Dictionary<UserType, string>();
                    m_PasswordsDefault.Add(UserType.User, string.Empty);
                    m_PasswordsDefault.Add(UserType.Technical, "111111");
                    m_PasswordsDefault.Add(UserType.Collaborator, "222222");
                }
                return m_PasswordsDefault;
            }
        }
        /// <summary>
        /// True only for exactly PIN_LEN characters, so five- or seven-character PINs fail; a null
        /// pin throws on the Length access.
        /// </summary>
        public static bool CheckLenght(string pin)
        {
            return pin.Length == PIN_LEN;
        }

        private Users m_users = new Users();
        public Users Users
        {
            get
            {
                return m_users;
            }
            set
            {
                m_users = value;
            }
        }

        /// <summary>
        /// Resolved on every read from the configured type: Administrator maps to the built-in
        /// profile and any other type is looked up in Users, so changing AppConfiguration.UserType
        /// changes this result.
        /// </summary>
        public User UserLogged
        {
            get
            {
                if (Global.Instance.AppConfiguration.UserType == UserType.Administrator)
                {
                    return UserAdministrator;
                }
                return this.Users.GetItem(Global.Instance.AppConfiguration.UserType);
            }
        }
        private User m_userAdministrator;
        public User UserAdministrator
        {
            get
            {
                if (m_userAdministrator == null)
                {
                    m_userAdministrator = new User() { Type = UserType.Administrator, Password = PASSWORD_ADMIN };
                }
                return m_userAdministrator;
            }
        }
        public bool RememberPin
        {
            get
            {
                return Global.Instance.AppConfiguration.ToRememberPin();
            }
            set
            {
                Global.Instance.AppConfiguration.RememberPin = value;
            }
        }
        /// <summary>
        /// Adds one profile per default entry to whatever Users already holds, without clearing it,
        /// and resets the current type to User.
        /// </summary>
        private void Initialize()
        {
            foreach (System.Collections.Generic.KeyValuePair<UserType, string> ps in PasswordsDefault)
            {
                Users.Add(new User() { Type = ps.Key, Password = ps.Value });
            }
            Global.Instance.AppConfiguration.UserType = UserType.User;
        }
        /// <summary>
        /// Returns false when defaults had to be created, so the caller can tell a first run. If
        /// deserialization fails while Users already holds profiles, those are kept and the result
        /// is true.
        /// </summary>
        public bool Load(string path, string fileName)
        {
            Users users = new Users();
            if (SharedMethods.Deserialize(path, fileName, ref users))
            {
                Users = users;
            }
            if (Users.Count == 0)
            {
                Initialize();
                return false;
            }
            return true;
        }

        public void Save(string path, string fileName)
        {
            SharedMethods.Serialize(path, fileName, Users);
        }
        
        /// <summary>
        /// On success writes the checked profile's type into the configuration and raises
        /// Selected_UserType; when CheckPin swapped in the administrator, the configured type
        /// becomes Administrator whatever profile the caller passed.
        /// </summary>
        public bool Login(User user, string pin)
        {
            if (!CheckPin(ref user, pin))
            {
                return false;
            }
            Global.Instance.AppConfiguration.UserType = user.Type;
            this.RaiseEvent(eContext.Selected_UserType);
            return true;
        }

        /// <summary>
        /// Order matters: a User profile passes with any PIN, the administrator PIN is tried next
        /// for every other type, then PINs shorter than PIN_LEN are refused, and only then is the
        /// stored profile of the same type compared. Example: a Technical profile given the
        /// administrator PIN is replaced by the administrator profile and true is returned.
        /// </summary>
        private bool CheckPin(ref User user, string pin)
        {
            if (user == null)
            {
                return false;
            }
            if (user.Type == UserType.User)
            {
                return true;
            }
            if (UserAdministrator.Password == pin)
            {
                user = UserAdministrator;
                return true;
            }
            if (pin.Length < PIN_LEN)
            {
                return false;
            }
            // Only the first stored profile whose type matches decides; later profiles of the same
            // type are never compared, and a type with no stored profile fails.
            foreach (User u in Users)
            {
                if (u.Type == user.Type)
                {
                    return u.Password == pin;
                }
            }
            return false;
        }

        public bool IsAdministrator()
        {
            if (UserLogged == null)
            {
                return false;
            }
            return UserLogged.Type == UserType.Administrator;
        }
        public bool IsDeveloper()
        {
            return false;
        }
        /// <summary>
        /// Treats an unresolved profile as a plain user, whereas IsAdministrator returns false in
        /// that case.
        /// </summary>
        public bool IsUser()
        {
            if (UserLogged == null)
            {
                return true;
            }
            return UserLogged.Type == UserType.User;
        }

        public System.Drawing.Image UserImage
        {
            get
            {
                return UserLogged.Image;
            }
        }
        public string UserName
        {
            get
            {
                return UserLogged.ToString();
            }
        }

        public UserType UserType
        {
            get
            {
                return UserLogged.Type;
            }
        }
    }
}
