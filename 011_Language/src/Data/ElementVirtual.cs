/*
 * Holds a named text that is not tied to any control, so it can be translated like one. Create
 * prefixes the name, so "Title" becomes the key "virtual_Title".
 */
using System;

namespace Language.Data
{
    public class ElementVirtual
    {
        public string Name { get; set; }
        public string Text { get; set; }

        public static ElementVirtual Create(string name, string text)
        {
            ElementVirtual item = new ElementVirtual();
            item.Name = string.Format("virtual_{0}", name);
            item.Text = text;
            return item;
        }

        public override string ToString()
        {
            return String.Format("{0}:{1}", Name, Text);
        }
    }
}
