using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ObvaRo.Data;
using ObvaRo.Data.Base_Class;
using ObvaRo.Data.Project.Wizard;

namespace EvvaRio.CustomControls
{
	/// <summary>
	/// Permette la visualizzazione e l'editing di VariableLink
	/// </summary>
	public partial class VariableLinkCtrl : Priletix.Controls.UserControlRefreshable
	{
		#region Attributi

		// Proteso da comportamento interni
		bool m_manual;
		// Oggetto da usare
		BaseDataList m_physicalList;

		public event EventHandler ValueChanged;
		#endregion

		#region Metodi di Attivazione Eventi Esterni

		/// <summary>
		/// Viene attivato quando una proprietà viene cambiata
		/// </summary>
		protected void OnValueChanged()
		{
			// Null when no host has subscribed.
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}
		#endregion

		#region Funzioni di comodo

		/// <summary>
		/// Elemento VariableLink associato al control
		/// </summary>
		private VariableLink m_element
		{
			get
			{
				// Null when Tag is unset or is not a VariableLink; the handlers check for this.
				return Tag as VariableLink;
			}
		}

		#endregion

		#region Costruttori

		/// <summary>
		/// Costruttore
		/// </summary>
		public VariableLinkCtrl()
		{
			InitializeComponent();
			// Overrides the designer's Category list, so this combo lists actions.
			cbDictionaryAction.TypeList = ComboBoxDictionary.eTypeList.Action;
			cbDictionaryAction.AutoSize = false;
			cbDictionaryAction.MinimumSize = System.Drawing.Size.Empty;
			cbPhysical.AutoSize = false;
			cbPhysical.MinimumSize = System.Drawing.Size.Empty;
		}

		#endregion

		#region Draw
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			// Draws a one-pixel separator on the bottom row, inside the client area.
			e.Graphics.DrawLine(Pens.LightGray, 0, this.Height - 1, this.Width, this.Height - 1);
		}
		#endregion
		
		#region Inizializzazioni

		/// <summary>
		/// Tag must already hold a VariableLink: m_element is read here without a null check.
		/// m_manual is true throughout, so SetID and Checked do not write back or raise
		/// ValueChanged.
		/// </summary>
		public void Initialize(BaseDataList physicalList)
		{
			// Salvo il parametro
			m_physicalList = physicalList;

			// Tutto manuale
			m_manual = true;

			// Immagine
			if (m_element.TagRef is VariableCodeOutgoing)
				pbImage.Image = EvvaRio.Properties.Resources.Outgoing_Data_48;
			else
				pbImage.Image = EvvaRio.Properties.Resources.Incoming_Data_48;

			// Imposto le azioni
			cbDictionaryAction.SetID(m_element.IdAction);
			cbDictionaryAction.SetToolTip(m_element.Desc);

			// Imposto i check box
			ckUsed.Checked = m_element.Used;
				
			// Imposto i Canali
			BaseDataList blist = new BaseDataList();
			// The All entry is added first, ahead of the channels, so a link with no specific
			// channel still has an item to select.
			blist.Add(BaseData.All, false);
			blist.AddRange(physicalList, true);
			cbPhysical.SetItems(blist);
			cbPhysical.SetID(m_element.IdChannel);

			toolTip.StyleManager = StyleManager;
			toolTip.SetToolTip(ckUsed, m_element.TagRef.Desc);

			// Tutto automatico
			m_manual = false;
		}
		#endregion

		#region Eventi dei controls
		
		private void txtDesc_TextChanged(object sender, EventArgs e)
		{
			// Se sono manuale vado in uscita
			if (m_manual || m_element == null)
				return;

			OnValueChanged();
		}

		/// <summary>
		/// Unlike the other handlers, this one saves IdAction but does not raise ValueChanged, so
		/// the host is not told of action changes.
		/// </summary>
		private void cbDictionaryAction_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Se sono manuale vado in uscita
			if (m_manual || m_element == null)
				return;

			// Salvo l'impostazione
			m_element.IdAction = cbDictionaryAction.GetID();
		}

		private void ckUsed_CheckedChanged(object sender, EventArgs e)
		{
			// Se sono manuale vado in uscita
			if (m_manual || m_element == null)
				return;

			// Aggiorno lo strutto dati
			m_element.Used = ckUsed.Checked;

			// Lancio l'evento esterno
			OnValueChanged();
		}

		private void cbPhysical_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Se sono manuale vado in uscita
			if (m_manual || m_element == null)
				return;

			// Aggiorno lo strutto dati
			m_element.IdChannel = cbPhysical.GetID();
			// Mirrors the chosen channel into TagPhisical so both stay in step; if the ID is not
			// in m_physicalList, for example the All entry, the result comes from GetElementByID.
			m_element.TagPhisical = m_physicalList.GetElementByID(m_element.IdChannel);

			// Lancio l'evento esterno
			OnValueChanged();
		}
		
		#endregion
	}
}
