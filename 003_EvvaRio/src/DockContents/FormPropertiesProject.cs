/*
 * Pushes each edit from the project fields into the current project, then raises a save event.
 * Every handler returns at once while m_manual is set, so RefreshProperties can fill the fields
 * from the project without writing back or triggering saves.
 */
using EvvaRio.CustomControls;
using System;

namespace EvvaRio.DockContents
{
	public partial class FormPropertiesProject : FormBaseDockContent
	{
		#region Event
		private void txtProjectName_TextChanged(object sender, EventArgs e)
		{
			if (m_manual) return;
			m_element.Name = txtProjectName.Text;
			RaiseEventSave();
		}
		private void txtProjectUser_TextChanged(object sender, EventArgs e)
		{
			if (m_manual) return;
			m_element.User = txtProjectUser.Text;
			RaiseEventSave();
		}
		private void txtNotes_TextChanged(object sender, EventArgs e)
		{
			if (m_manual) return;
			m_element.Notes = txtNotes.Text;
			RaiseEventSave();
		}
		private void ckSaveSettingsToFile_CheckedChanged(object sender, EventArgs e)
		{
			if (m_manual) return;
			m_element.SaveSettingToFile = ckSaveSettingsToFile.Checked;
			RaiseEventSave();
		}
		#endregion

	}
}
