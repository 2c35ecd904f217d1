/*
 * A nullable, editable combo box lists the current module's conditions, filtered by TypeConditon
 * to propositions, expressions or both. The same filter also picks the edit form type. The items
 * are rebuilt when TypeConditon changes, when a project loads, or when this module's condition
 * list is refreshed.
 */
using System ;
using System.ComponentModel ;

using DataSourceChange.Data ;
using EvvaRio.UndoRedo ;
using LannoTro.Data ;
using ObvaRo.Data ;
using ObvaRo.Data.Base_Class ;
using ObvaRo.Data.Project ;
using ObvaRo.Enum ;
using RendaLia.Data ;

namespace EvvaRio.CustomControls
{
   public class ComboBoxCondition : ComboBoxBaseEdit
   {
      #region |  Properties  |

      public eTypeOperandoExp TypeConditon
      {
         get { return m_typeConditon ; }
         // Changing the filter rebuilds the items at once, passing null, so no previous selection
         // is handed on.
         set
         {
            m_typeConditon = value ;
            this.PopItems(null) ;
         }
      }
      private eTypeOperandoExp m_typeConditon = eTypeOperandoExp.Expression;

      #endregion |  Properties  |

      public ComboBoxCondition()
      {
         this.Nullable = true ;
         this.Editable = true;

         // DesignMode is not yet set while a constructor runs, so LicenseManager.UsageMode is
         // checked as well; in the designer the control registers no contexts.
         if (LicenseManager.UsageMode.Equals(LicenseUsageMode.Designtime) || this.DesignMode)
            return ;

         this.RaiseEventAdd(eContext.Refresh_ConditionList) ;
         this.RaiseEventAdd(eContext.Load_Prj) ;
      }

      #region |  Events  |

      protected override void OnRefreshElementStatus(object sender, Context context, object[] arg)
      {
         if (context.Equals(eContext.Load_Prj))
            this.PopItems(null) ;

         // The current selection is passed along; `as` turns it into null if it is not a
         // Condition.
         if (context.Equals(eContext.Refresh_ConditionList) && this.ThisModule(arg))
            this.PopItems(this.SelectedItem as Condition) ;
      }

      protected override TypeForm OnGetFormEditByType()
      {
         switch (this.TypeConditon)
         {
            case eTypeOperandoExp.Proposition:
               return TypeForm.Proposition ;

            case eTypeOperandoExp.Expression:
               return TypeForm.Expression ;

            // The two TypeForm flags are combined bitwise.
            case eTypeOperandoExp.Both:
               return TypeForm.Proposition | TypeForm.Expression ;

            default:
               return TypeForm.None ;
         }
      }

      protected override BaseDataList OnGetListItems()
      {
         BaseDataList result = new BaseDataList();
         MyBaseDataList<Condition> list = this.Module.Conditions ;
         foreach (Condition condition in list)
         {
            // Only one filter value can match, so each condition is added at most once; with two
            // propositions and three expressions, Proposition lists 2 and Both lists 5.
            if (this.m_typeConditon.Equals(eTypeOperandoExp.Both))
               result.Add(condition, false) ;

            if (this.m_typeConditon.Equals(eTypeOperandoExp.Proposition) && condition is Proposition)
               result.Add(condition, false) ;

            if (this.m_typeConditon.Equals(eTypeOperandoExp.Expression) && condition is Expression)
               result.Add(condition, false) ;
         }
         return result ;
      }

      #endregion |  Events  |
   }
}
