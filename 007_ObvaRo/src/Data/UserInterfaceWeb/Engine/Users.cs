/*
 * Holds the web interface's user accounts and their per-user preferences. Users always starts with
 * a seeded guest entry. Each time Mode is assigned, it resets every entry's Active flag from the
 * Guest flag and the new mode. User carries credentials, creation time, language and three nested
 * settings objects. Contacts, MeasuresFormats and DateTimeFormats each compare field by field,
 * returning 0 when equal and -1 otherwise. User.OnCompareTo chains these comparisons after the
 * base comparison.
 */
using System;
using System.Security.Principal;
using ObvaRo.Data.Base_Class;
using ObvaRo.Enum;
using ObvaRo.Tools;
using Language.Data;


namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    [Serializable]
    public class Users :  MyBaseDataList<User>
    {

        private eAuthenticationMode m_mode;
        /// <summary>
        /// Assigning Mode always reruns RefreshMode, even for an unchanged value, so the Active
        /// flags follow the latest assignment.
        /// </summary>
        public eAuthenticationMode Mode
        {
            get
            {
                return m_mode;
            }
            set
            {
                m_mode = value;
                RefreshMode();
            }
        }


        /// <summary>
        /// Guest entries become active only in guest mode, and non-guest entries only in user mode.
        /// Any other mode value deactivates every entry. Users added after the last Mode assignment
        /// keep their own Active value until Mode is set again.
        /// </summary>
        private void RefreshMode()
        {
            foreach (var item in this)
            {
                if (item.Guest)
                    item.Active = (Mode == eAuthenticationMode.guest);
                else
                    item.Active = (Mode == eAuthenticationMode.user);
            }
        }



        public Users()
        {

            // Seeds the guest account with the ID of BaseData.All and Active set to true. The
            // extra true argument is handled by MyBaseDataList.Add.
            base.Add (new User(){ID = BaseData.All.ID,UserName = "guest",Guest = true,Active = true},true);

        }

        /// <summary>
        /// User mode needs more than one entry. For example, a list holding only the seeded guest
        /// has Count 1, so this returns false. Every other mode returns true.
        /// </summary>
        public bool IsValid(eAuthenticationMode mode)
        {
            return (mode == eAuthenticationMode.user ? Count > 1 : true);
        }



    }


    [Serializable]
    public class User : BaseData
    {

        private string m_userName = string.Empty;
        private bool m_guest;
        private string m_password = string.Empty;
        private bool m_active;
        private long m_created;
        private Contacts m_contacts = new Contacts();
        private MeasuresFormats m_measuresFormats = new MeasuresFormats();
        private eLanguage m_Language;
        private DateTimeFormats m_dateTimeFormats = new DateTimeFormats();

        public User()
        {
            // Stamps the creation time as a long from SharedMethods.GetUniversalTime; the Created
            // setter can replace it later.
            Created = SharedMethods.GetUniversalTime();
        }

        public string UserName
        {
            get { return m_userName; }
            set { m_userName = value; }
        }

        public bool Guest
        {
            get { return m_guest; }
            set { m_guest = value; }
        }

        public string Password
        {
            get { return m_password; }
            set { m_password = value; }
        }
        public bool Active
        {
            get { return m_active; }
            set { m_active = value; }
        }

        public long Created
        {
            get { return m_created; }
            set { m_created = value; }
        }

        public Contacts Contacts
        {
            get { return m_contacts; }
            set { m_contacts = value; }
        }


        public MeasuresFormats MeasuresFormats
        {
            get { return m_measuresFormats; }
            set { m_measuresFormats = value; }
        }

        public eLanguage Language
        {
            get { return m_Language; }
            set { m_Language = value; }
        }

        public DateTimeFormats DateTimeFormats
        {
            get { return m_dateTimeFormats; }
            set { m_dateTimeFormats = value; }
        }



        /// <summary>
        /// Returns -1 at once when the base comparison returns -1. Otherwise it compares name,
        /// password, language, Active and the three nested settings objects. Created and Guest are
        /// not compared, so two users that differ only in those fields count as equal.
        /// </summary>
        protected override int OnCompareTo(object obj)
        {
            int res = base.OnCompareTo(obj);
            if (res == -1) return -1;

            User comparer = obj as User;
            if (comparer.UserName == this.UserName &&
                comparer.Password == this.Password &&
                comparer.Language == this.Language &&
                comparer.Active == this.Active &&
                comparer.Contacts.CompareTo(this.Contacts) == 0 &&
                comparer.MeasuresFormats.CompareTo(this.MeasuresFormats) == 0 &&
                comparer.DateTimeFormats.CompareTo(this.DateTimeFormats) == 0
                )
                return 0;

            return -1;
        }

    }


    [Serializable]
    public class Contacts : IComparable
    {
        private string m_email = string.Empty;

        public string Email
        {
            get { return m_email; }
            set { m_email = value; }
        }
        private string m_mobile = string.Empty;
        public string Mobile
        {
            get { return m_mobile; }
            set { m_mobile = value; }
        }


        #region IComparable Members

        /// <summary>
        /// Equal only when both Email and Mobile match by ordinary string equality. Any difference
        /// returns -1, never a positive value.
        /// </summary>
        public int CompareTo(object obj)
        {
            Contacts comparer = obj as Contacts;

            if (comparer.Email == this.Email &&
                comparer.Mobile == this.Mobile)
                return 0;

            return -1;
        }

        #endregion
    }

    [Serializable]
    public class MeasuresFormats : IComparable
    {
        private eMeasureTemperature m_temperature;
        public eMeasureTemperature Temperature
        {
            get { return m_temperature; }
            set { m_temperature = value; }
        }

        private eMeasureCurrent m_current;
        public eMeasureCurrent Current
        {
            get { return m_current; }
            set { m_current = value; }
        }

        private eMeasureLuminosity m_luminosity;
        public eMeasureLuminosity Luminosity
        {
            get { return m_luminosity; }
            set { m_luminosity = value; }
        }

        #region IComparable Members

        /// <summary>
        /// All three unit choices must match for 0; any difference returns -1.
        /// </summary>
        public int CompareTo(object obj)
        {
            MeasuresFormats comparer = obj as MeasuresFormats;
            if (comparer.Temperature == this.Temperature &&
                comparer.Current == this.Current &&
                comparer.Luminosity == this.Luminosity)
                return 0;

            return -1;
        }

        #endregion
    }

    [Serializable]
    public class DateTimeFormats : IComparable
    {
        private eFormatDate m_date;
        public eFormatDate Date
        {
            get { return m_date; }
            set { m_date = value; }
        }

        private eFormatTime m_time;
        public eFormatTime Time
        {
            get { return m_time; }
            set { m_time = value; }
        }

        /// <summary>
        /// Defaults to Monday, while Date and Time start at their enum default values.
        /// </summary>
        private eFormatFirstWeekDay m_firstWeekDay = eFormatFirstWeekDay.monday;
        public eFormatFirstWeekDay FirstWeekDay
        {
            get { return m_firstWeekDay; }
            set { m_firstWeekDay = value; }
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Date, Time and FirstWeekDay must all match for 0; otherwise the result is -1.
            DateTimeFormats comparer = obj as DateTimeFormats;
            if (comparer.Date == this.Date &&
                comparer.Time == this.Time &&
                comparer.FirstWeekDay == this.FirstWeekDay)
                return 0;
            return -1;

        }
        #endregion
    }


}
