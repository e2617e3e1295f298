/*
 * Extension helpers that change the case of a string's first letter after trimming, flatten
 * exception messages and Data into text, and read a request's query string into a dictionary.
 * Reset makes an NHibernate session treat an entity's current values as its loaded state, which
 * PostLoadEventListener relies on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using Dorlevel.Framework.Utils.Extensions;
using NHibernate.Engine;

namespace HR.Rest.Core.Extensions
{
    public static class Extentions
    {
        public static string FirstLetterToUpper(this string str)
        {
            if (str==null)
            {
                return null;
            }

            str = str.Trim();

            // Trims first; a longer string changes only its first character, so " ali veli" gives
            // "Ali veli". A one-character or empty string goes through ToUpper as a whole.
            return str.Length > 1 ? char.ToUpper(str[0], CultureInfo.InvariantCulture) + str.Substring(1) : str.ToUpper();
        }

        public static string FirstLetterToLower(this string str)
        {
            if (str==null)
            {
                return null;
            }

            str = str.Trim();

            // Same shape as FirstLetterToUpper, but the first character goes through char.ToLower
            // in the current culture.
            return str.Length > 1 ? char.ToLower(str[0]) + str.Substring(1) : str.ToLower();
        }


        public static string GetError(this Exception ex, bool includeSource = true, bool includeInner = false)
        {
            // Parts are joined with " | ", so the defaults give, for example, "Timeout |
            // System.Net". The inner part is added only when includeInner is true and an inner
            // exception exists.
            return ex.Message +
                   (includeSource ? " | " + ex.Source : "") +
                   ((includeInner && ex.InnerException.Assigned()) ? " | " + ex.InnerException.Message + " | " + ex.InnerException.Source : "");
        }

        public static string GetExceptionDataAsRealMsg(this Exception ex)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (System.Collections.DictionaryEntry entry in ex.Data)
            {

                // Strings are IEnumerable too, so they are excluded here and stay one line rather
                // than one line per character; any other collection gives one line per item.
                if (entry.Value is System.Collections.IEnumerable && !(entry.Value is string))
                {
                    foreach (object item in (System.Collections.IEnumerable)entry.Value)
                    {
                        sb.AppendLine(item.ToString());
                    }
                }
                else
                {
                    sb.AppendLine(entry.Value.ToString());
                }
            }
            return sb.ToString();
        }


        /// <summary>
        /// HttpRequestMessage'ın query string parametrelerini içeren Dictionary döndürür.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetQueryStrings(this HttpRequestMessage request)
        {
            // Keys compare case-insensitively; when a name repeats, such as "id" and "ID", the
            // first value is kept.
            return request.GetQueryNameValuePairs()
                          .GroupBy(kv => kv.Key, StringComparer.OrdinalIgnoreCase)
                          .ToDictionary(g => g.Key, g => g.First().Value, StringComparer.OrdinalIgnoreCase);
        }


        public static void Reset(this NHibernate.ISession session, object entity)
        {
            var session_opened_inside_session = (ISessionImplementor)session.GetSessionImplementation();
            var is_managed_entity =
                session_opened_inside_session.PersistenceContext.GetEntry(
                    session_opened_inside_session.PersistenceContext.Unproxy(entity));
            // Does nothing for an entity the session does not track, does not dirty-check, has not
            // loaded from the database, or holds no snapshot for.
            if (is_managed_entity == null || !is_managed_entity.RequiresDirtyCheck(entity) ||
                !is_managed_entity.ExistsInDatabase || is_managed_entity.LoadedState == null)
                return;
            object[] original = is_managed_entity.Persister.GetPropertyValues(entity);
            object[] current = is_managed_entity.LoadedState;

            // Copies the entity's present values, held in "original", into the session's loaded
            // snapshot "current", so a later flush finds no difference in the values that were
            // changed after load.
            for (int propertyIndex = 0; propertyIndex < original.Length; propertyIndex++)
                current[propertyIndex] = original[propertyIndex];
        }
    }
}
