/*
 * Text helpers that reduce names to runs of allowed characters, and helpers that add children to a
 * ContainerItemsV without duplicating one already shown for the same data source Tag.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GooglePolymer.Base;
using GooglePolymer.Controls;

namespace GooglePolymer
{
    public class ControlsTools
    {
        /// <summary>
        /// True if the text holds at least one allowed character; a null text or other exception
        /// gives false.
        /// </summary>
        public static bool CheckRegex(string text)
        {
            try
            {
                Match mtc = Regex.Match(text, @"([A-Za-z0-9À-ÿĀ-ſƀ-ǿȀ-ɏḂ-ỳΆ-ϿЀ-ӿ\s\-_àèéìòù]+)");
                return mtc.Success;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Joins every run of allowed characters (the listed letter ranges, digits, whitespace,
        /// hyphen, underscore) with an underscore, so "a/b!c" becomes "a_b_c"; no run gives an
        /// empty string, and an exception returns the input unchanged.
        /// </summary>
        public static string RegexText(string text)
        {
            try
            {
                string last = string.Empty;
                Match mtc = Regex.Match(text, @"([A-Za-z0-9À-ÿĀ-ſƀ-ǿȀ-ɏḂ-ỳΆ-ϿЀ-ӿ\s\-_àèéìòù]+)");
                if (mtc.Success)
                {
                    last += mtc.Value;
                    while ((mtc = mtc.NextMatch()).Success)
                    {
                        last += "_" + mtc.Value;
                    }
                }
                return last;
            }
            catch
            {
                return text;
            }
        }

        /// <summary>
        /// Rejects only a lone digit: "7" gives false, while "a", "" and "12" give true.
        /// </summary>
        public static bool RegexTextOneNumber(string text)
        {
            if (text.Length > 1)
                return true;

            Match mtc = Regex.Match(text, @"([0-9]+)");
            return !mtc.Success;
        }

        public static void Clear(ContainerItemsV container)
        {
            container.Controls.Clear();
        }

        /// <summary>
        /// If a ContainerBase child already has a data source with the same Tag (compared with ==),
        /// that child is refreshed and the new item is not added.
        /// </summary>
        public static void Add(ContainerItemsV container, Control item)
        {
            ContainerBase control = GetControl(container ,item); 
            if (control==null)
                container.Controls.Add(item);
            else
                control.RefreshGUI();
        }

        public static void Remove(ContainerItemsV container, Control item)
        {
            container.Controls.Remove(item);
        }

        private static ContainerBase GetControl(ContainerItemsV container, Control controlCreate)
        {
            if(!(controlCreate is ContainerBase)) return null;

            if ((controlCreate as ContainerBase).DataSource == null) return null;

            foreach (Control item in container.Controls)
            {
                if (item is ContainerBase && (item as ContainerBase).DataSource != null && 
                    (item as ContainerBase).DataSource.Tag == (controlCreate as ContainerBase).DataSource.Tag)
                {
                    return item as ContainerBase;
                }
            }

            return null;
        }
    }
}
