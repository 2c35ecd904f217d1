using System.Collections.Generic;
using System.Windows.Forms;
using EvvaRio.Forms.Wizard;
using Xunit;

namespace Tests.Part003Web
{
    public class WizardPagesTests
    {
        class Page : IWizardPage
        {
            public UserControl Content { get { return null; } }
            public void Load() { }
            public void Save() { }
            public void Cancel() { }
            public bool IsBusy { get { return false; } }
            public string Text { get; set; }
            public bool PageValid { get { return true; } }
            public string ValidationMessage { get { return string.Empty; } }
        }

        [Fact]
        public void NextStopsAtTheLastPageAndTheFirstPageIsReloadedEvenWhenShowing()
        {
            var pages = new WizardPageCollection();
            for (int i = 0; i < 3; i++) pages.Add(i, new Page());
            var moves = new List<int[]>();
            pages.WizardPageLocationChanged += e => moves.Add(new[] { e.PageIndex, e.PreviousPageIndex });

            pages.MovePageFirst();
            pages.MovePageNext();
            pages.MovePageNext();
            Assert.False(pages.CanMoveNext);
            pages.MovePageNext();
            Assert.Same(pages.LastPage, pages.CurrentPage);

            // A new or loaded project goes back to the first page, which shows again.
            pages.MovePageFirst();
            pages.MovePageFirst();
            Assert.Equal(new[] { new[] { 0, -1 }, new[] { 1, 0 }, new[] { 2, 1 }, new[] { 0, 2 }, new[] { 0, 0 } }, moves);
            Assert.False(pages.CanMovePrevious);
        }
    }
}
