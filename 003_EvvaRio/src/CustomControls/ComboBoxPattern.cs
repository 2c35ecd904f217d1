/*
 * A pattern combo box for one output channel, whose items come from that channel's pattern list.
 * Initialize must run first: it stores the module and channel and then loads the items. Until then
 * the channel is null and no edit form is offered. The edit form is chosen by the channel's
 * variable type. Each form is initialized with the channel cast to the output class that form
 * expects.
 */
using System;
using EvvaRio.Forms.Administrator;
using ObvaRo.Interface;

namespace EvvaRio.CustomControls
{
    public class ComboBoxPattern : ComboBoxBaseEdit
    {
        private IChannelOutput m_channel;

        public ComboBoxPattern()
        {
            this.Nullable = true;
            this.Editable = true;
        }

        public void Initialize(ObvaRo.Data.Project.Module module, IChannelOutput channel)
        {
            this.Module = module;
            this.m_channel = channel;
            // Items are loaded here rather than in the constructor because the list depends on the
            // channel just stored.
            PopItems(this.SelectedItem as ObvaRo.Data.Base_Class.BaseData);
        }

        protected override EvvaRio.FormBase.FormBaseListModule OnGetFormEdit()
        {
            // Without a channel no editor can be built, so null is returned.
            if (m_channel == null) return null;

            ObvaRo.Enum.eOutputVariableType varType = m_channel.GetChannelVariableType();
            ObvaRo.Enum.eOutputDriverType driverType = m_channel.GetChannelDriverType();
            EvvaRio.FormBase.FormBaseListModule form = null;

            // The editor depends on the variable type. PWM, RGB and analog
            // outputs all share the analog editor. Basic relays expect a GeneralOutput and the
            // other types expect a PhysicalOutput. An unlisted type returns null.
            switch (varType)
            {
                case ObvaRo.Enum.eOutputVariableType.Led:
                    form = new FormEditPatternLed();
                    ((FormEditPatternLed)form).Initialize(m_channel as ObvaRo.Data.Project.PhysicalOutput);
                    break;
                case ObvaRo.Enum.eOutputVariableType.Relay:
                    form = new FormEditPatternRelay();
                    ((FormEditPatternRelay)form).Initialize(m_channel as ObvaRo.Data.Project.PhysicalOutput);
                    break;
                case ObvaRo.Enum.eOutputVariableType.PWM:
                    form = new FormEditPatternAnalog();
                    ((FormEditPatternAnalog)form).Initialize(m_channel as ObvaRo.Data.Project.PhysicalOutput);
                    break;
                case ObvaRo.Enum.eOutputVariableType.Analog:
                    form = new FormEditPatternAnalog();
                    ((FormEditPatternAnalog)form).Initialize(m_channel as ObvaRo.Data.Project.PhysicalOutput);
                    break;
                case ObvaRo.Enum.eOutputVariableType.RGB:
                    form = new FormEditPatternAnalog();
                    ((FormEditPatternAnalog)form).Initialize(m_channel as ObvaRo.Data.Project.PhysicalOutput);
                    break;
                case ObvaRo.Enum.eOutputVariableType.Basic_Relay:
                    form = new FormEditPatternBasicRelay();
                    ((FormEditPatternBasicRelay)form).Initialize(m_channel as ObvaRo.Data.Project.GeneralOutput);
                    break;
            }

            return form;
        }

        protected override ObvaRo.Data.BaseDataList OnGetListItems()
        {
            ObvaRo.Data.BaseDataList data = new ObvaRo.Data.BaseDataList();

            // An empty channel gives a fresh empty list instead of being asked for its patterns.
            if(m_channel.IsEmpty())
                return data;

            return this.m_channel.GetPatternList();
        }
    }
}
