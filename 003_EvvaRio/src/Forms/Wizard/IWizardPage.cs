/*
 * Contract for one wizard page: its content control and load, save and cancel actions, plus busy
 * state and validation result.
 */
using System.Windows.Forms;

namespace EvvaRio.Forms.Wizard
{
	public interface IWizardPage
	{
      UserControl Content { get; }
		void Load();
		void Save();
      void Cancel();
      bool IsBusy { get; }
      string Text { get; set; }
      bool PageValid { get; }
      string ValidationMessage { get; }
	}
}
