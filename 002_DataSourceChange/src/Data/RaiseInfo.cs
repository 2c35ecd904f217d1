/*
 * Records one raise that Base queued while filtering was on, so it can be replayed later with the
 * same sender, context, arguments and delivery mode.
 */
namespace DataSourceChange.Data
{
    public class RaiseInfo
    {
        private object m_sender;
        private Context m_context;
        private object[] m_args;

        public RaiseInfo(object sender, Context context, params object[] args)
        {
            m_sender = sender;
            m_context = context;
            m_args = args;
        }

        public object Sender
        {
            get { return m_sender; }
            set { m_sender = value; }
        }

        public Context Context
        {
            get { return m_context; }
            set { m_context = value; }
        }

        public object[] Args
        {
            get { return m_args; }
            set { m_args = value; }
        }

        /// <summary>
        /// OnlySender and ExcludeSender mirror the private RaiseEvent flags. Async marks a raise
        /// from RaiseEventAsync, which ignores both.
        /// </summary>
        public bool OnlySender { get; set; }
        public bool ExcludeSender { get; set; }
        public bool Async { get; set; }
    }
}
