/*
 * A list of gateway files that joins their JSON forms, allows installing updates only once each
 * file is marked as sent, and finds a file by its type.
 */
using System;
using System.Collections.Generic;
using ObvaRo.Data.Gateway;
using ObvaRo.Data;

namespace ObvaRo.Gateway
{
    [Serializable]
    public class GatewayFiles: List<GatewayFile>
    {
        /// <summary>
        /// Json dei files
        /// </summary>
        /// <returns></returns>
        public string GetJsonString()
        {
            List<string> files = new List<string>();
            foreach (var item in this)
            {
                files.Add(item.ToJson());
            }
            
            // Entries are joined with commas and no surrounding brackets; an empty list gives an
            // empty string.
            return string.Join(",", files.ToArray());
        }

        /// <summary>
        /// Acconsete l'installazione
        /// </summary>
        /// <returns></returns>
        public bool CanInstallUpdates()
        {
            // The first file not yet sent gives false; an empty list returns true.
            foreach (var item in this)
            {
                if (!item.Sended)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Permette di selezionare automaticamente il documetno
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public GatewayFile this[eGatewayFile type]
        {
            get
            {
                // Returns the first file of the given type, or null when none has it.
                foreach (var item in this)
                {
                    if (item.Type == type)
                    {
                        return item;
                    }
                }

                return null;
            }
        }
    }
}
