/*
 * Gives a Global instance access to the shared label and message lists of the static Tables class.
 */
using System.Windows.Forms;
using RendaLia;
using RendaLia.Data;
using Language.Data;

namespace RendaLia
{
	public partial class Global
	{
		public RendaLia.ListMessage DefineMessages
		{
			get
			{
				return RendaLia.Tables.DefineMessages;
			}
		}
		
		public RendaLia.ListLabel DefineLabels
		{
			get
			{
				return RendaLia.Tables.DefineLabels;
			}
		}
	}
}
