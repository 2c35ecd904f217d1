/*
 * Holds the wizard pages in a dictionary keyed by index, plus the index of the page showing, which
 * starts at -1 for none. Every Move method goes through MovePage, which ignores keys that don't
 * exist, records the previous index and raises WizardPageLocationChanged with both indexes. The
 * Next, Previous and Last members assume the keys run from 0 to Count-1 without gaps.
 */
using System;
using System.Collections.Generic;

namespace EvvaRio.Forms.Wizard
{
    /// <summary>
    /// The wizard's pages by index (0 first) and the page showing. Each move raises
    /// WizardPageLocationChanged, also when the page stays the same, so the host reloads it.
    /// </summary>
    public class WizardPageCollection : Dictionary<int, IWizardPage>
    {
        public delegate void WizardPageLocationChangedEventHanlder(WizardPageLocationChangedEventArgs e);
        public event WizardPageLocationChangedEventHanlder WizardPageLocationChanged;

        /// <summary>
        /// At -1 CurrentPage is null and CanMovePrevious is false, while CanMoveNext is true for
        /// any non-empty collection. Example: with Count 3, -1+1 &lt; 3, so MovePageNext goes to
        /// page 0.
        /// </summary>
        private int m_currentIndex = -1;

        public IWizardPage CurrentPage
        {
            get { return m_currentIndex == -1 ? null : this[m_currentIndex]; }
        }

        public IWizardPage LastPage
        {
            // An empty collection has no key Count-1, so the dictionary indexer throws
            // KeyNotFoundException.
            get { return this[Count - 1]; }
        }

        public bool CanMoveNext
        {
            get { return m_currentIndex + 1 < Count; }
        }

        public bool CanMovePrevious
        {
            get { return m_currentIndex > 0; }
        }

        public void MovePageFirst()
        {
            MovePage(0);
        }

        public void MovePageLast()
        {
            // On an empty collection Count-1 is -1, which is not a key, so nothing moves and no
            // event is raised.
            MovePage(Count - 1);
        }

        public void MovePageNext()
        {
            if (CanMoveNext)
                MovePage(m_currentIndex + 1);
        }

        public void MovePagePrevious()
        {
            if (CanMovePrevious)
                MovePage(m_currentIndex - 1);
        }

        public void MovePage(int pageIndex)
        {
            if (!ContainsKey(pageIndex))
                return;
            // previous is -1 on the first move after construction or Reset, which tells the
            // handler there is no page to leave.
            int previous = m_currentIndex;
            m_currentIndex = pageIndex;
            if (WizardPageLocationChanged != null)
                WizardPageLocationChanged(new WizardPageLocationChangedEventArgs(pageIndex, previous));
        }

        /// <summary>
        /// Back to no page showing; the next move has no previous page to save.
        /// </summary>
        public void Reset()
        {
            // No event is raised here; only the next move tells the host.
            m_currentIndex = -1;
        }
    }

    public class WizardPageLocationChangedEventArgs : EventArgs
    {
        public WizardPageLocationChangedEventArgs(int pageIndex, int previousPageIndex)
        {
            PageIndex = pageIndex;
            PreviousPageIndex = previousPageIndex;
        }

        public int PageIndex { get; private set; }
        public int PreviousPageIndex { get; private set; }
    }
}
