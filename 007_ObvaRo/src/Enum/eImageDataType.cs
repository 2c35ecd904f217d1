/*
 * Image slots: menu entries take 0 to 5 and card images take 6 to 11, in declaration order.
 */
namespace ObvaRo.Enum
{
    public enum eImageDataType
    {
        Menu_Header,
        Menu_Item,
        TabControl_Bar_Selected,
        Menu_Item_BackColor_Selected,
        Menu_Item_ForeColor_Selected,
        Menu_Item_ForeColor_Disable,

        Card_Home,
        Card_Room,
        Card_Object,
        Card_Scenario,
        Card_Zone,
        Card_Alarm,
    }
}
