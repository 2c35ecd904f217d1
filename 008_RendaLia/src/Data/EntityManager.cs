/*
 * Holds application user accounts. Each User pairs a type with name and password strings, and
 * derives its display icon and label from the type alone. Users is a serializable list of them
 * that can return the first account of a given type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Permissions;
using ObvaRo.Enum;
using RendaLia.Enum;

namespace RendaLia.Data
{
    [Serializable]
    public class User
    {
        public UserType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public string Password
        {
            get { return m_password; }
            set { m_password = value; }
        }

        /// <summary>
        /// Picks the icon resource from Type. Any value outside the four listed cases falls back to
        /// the same icon as UserType.User.
        /// </summary>
        public Image Image
        {
            get 
            {
                switch (Type)
                {
                    case UserType.Administrator:
                        return Properties.Resources.Administrator_50;
                    case UserType.Collaborator:
                        return Properties.Resources.Collaborator_50;
                    case UserType.Technical:
                        return Properties.Resources.Worker_50;
                    case UserType.User:
                        return Properties.Resources.User_50;
                    default:
                        return Properties.Resources.User_50;
                }
            }
        }

        public string GetTypeString() 
        {
            return RendaLia.Global.Instance.GetTypeUser(Type);
        }

        /// <summary>
        /// Shows the type label from Global rather than the user's name, so two users of the same
        /// type display identically.
        /// </summary>
        public override string ToString()
        {
            return GetTypeString();   
        }

        private UserType m_type;
        private string m_name = string.Empty;
        private string m_password = string.Empty;
    }

    [Serializable]
    public class Users : List<User>
    {
        /// <summary>
        /// Returns the first user in list order whose Type matches, or null when none does; later
        /// users of the same type are never returned.
        /// </summary>
        public User GetItem(UserType type) 
        {
            foreach (var item in this)
            {
                if (item.Type != type) 
                {
                    continue;
                }

                return item;
            }

            return null;
        }
    }
}
