/*
 * Collects static utilities for the WinForms helpers: an RTF line break, base-type checks that
 * walk the BaseType chain, edits of URL-like paths split at '/', and reflection code that fills
 * public properties and fields by name. DataRowToObject and TryCopyObjectToObject route every
 * value through SimpleSetPropertyValue or SimpleSetFieldValue. Those two store null for null or
 * DBNull and otherwise convert through SimpleChangeType. NormalizeStrings walks an object graph
 * through list-valued members and rewrites line breaks in string members.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace Galnevio.WinFormsHelper.Classes
{
    public class ToolClass
    {
        public ToolClass()
        {
        }

        public static string RTF_NewLine()
        {
            // The RTF paragraph control word followed by a newline, for appending to raw RTF text.
            return @"\par" + "\n";
        }

        /// <summary>
        /// Starts at the object's own type, so an object of exactly baseType counts as inherited.
        /// The walk stops before System.Object, so baseType typeof(object) gives false. Interfaces
        /// are never matched, and a null classItem throws on GetType.
        /// </summary>
        public static bool IsClassInheritedFrom(object classItem, Type baseType)
        {
            bool res = false;
            Type thisType = classItem.GetType();
            while (thisType != null && thisType != typeof(System.Object))
            {
                if (thisType == baseType)
                {
                    res = true;
                    break;
                }

                thisType = thisType.BaseType;
            }
            return res;
        }

        /// <summary>
        /// Same walk as IsClassInheritedFrom, but on a Type. A null destType skips the loop and
        /// gives false.
        /// </summary>
        public static bool IsTypeInheritedFrom(Type destType, Type baseType)
        {
            bool res = false;
            Type thisType = destType;
            while (thisType != null && thisType != typeof(System.Object))
            {
                if (thisType == baseType)
                {
                    res = true;
                    break;
                }

                thisType = thisType.BaseType;
            }
            return res;
        }


        //http://localhost/divan
        //return= localhost
        public static string GetHTTPServer(string sHttpPath)
        {
            try
            {
                string tmp = sHttpPath.Replace('\\', '/');
                string[] ss = tmp.Split('/');
                string p1 = ss[2];
                return p1;
            }
            catch (Exception)
            {
                return "";
            }
        }

        //http://localhost/divan
        //return= divan
        public static string GetHTTPAppName(string sHttpPath)
        {
            try
            {
                string tmp = sHttpPath.Replace('\\', '/');
                string[] ss = tmp.Split('/');
                string p1 = ss[3];
                return p1;
            }
            catch (Exception)
            {
                return "";
            }
        }

        //http://localhost/divan
        //sServer= 192.168.0.0
        //
        //result= http://192.168.0.0/divan
        public static string ReplaceHTTPServer(string sHttpPath, string sServer)
        {
            return ReplaceHTTPServer(sHttpPath, sServer, false);
        }
        //http://localhost:8080/divan
        //sServer= 192.168.0.0
        //KeepPort=true
        //
        //result= http://192.168.0.0:8080/divan
        //
        public static string ReplaceHTTPServer(string sHttpPath, string sServer, bool KeepPort)
        {
            try
            {
                string tmp = sHttpPath.Replace('\\', '/');
                string[] ss = tmp.Split('/');
                string[] sp;
                if (KeepPort == true)
                {
                    string server = ss[2];
                    // A host without a port splits into one element, so only the name is replaced.
                    // With a port, "host:81" becomes sServer + ":81". The rejoined result always
                    // uses '/', even where the input had backslashes.
                    sp = server.Split(':');
                    sp[0] = sServer;
                    ss[2] = string.Join(":", sp);
                }
                else
                {
                    ss[2] = sServer;
                }
                string p1 = string.Join("/", ss);
                return p1;
            }
            catch (Exception)
            {
                return "";
            }
        }

        //http://localhost/divan
        //sAppName= vital
        //
        //result= http://localhost/vital
        public static string ReplaceHTTPAppname(string sHttpPath, string sAppName)
        {
            try
            {
                string tmp = sHttpPath.Replace('\\', '/');
                string[] ss = tmp.Split('/');
                ss[3] = sAppName;
                string p1 = string.Join("/", ss);
                return p1;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// The checks run in a fixed order, and the first match decides the result. A null value
        /// with a generic type becomes a fresh default instance, for example an empty
        /// List&lt;T&gt;. A null value for any other type stays null.
        /// </summary>
        public static object SimpleChangeType(object value, Type type)
        {
            if (value == null && type.IsGenericType)
            {
                return Activator.CreateInstance(type);
            }

            if (value == null)
            {
                return null;
            }

            // A boxed int asked for as int? does not match here, because GetType gives int. It
            // reaches the generic branch below instead.
            if (type == value.GetType())
            {
                return value;
            }

            if (type.IsEnum)
            {
                if (value is string)
                {
                    // Enum.Parse takes names or numeric strings. Non-string values such as an int
                    // or a long go through Enum.ToObject as the underlying number.
                    return Enum.Parse(type, value as string);
                }
                else
                {
                    return Enum.ToObject(type, value);
                }
            }

            if (!type.IsInterface && type.IsGenericType)
            {
                // Converts to the first generic argument and passes that to a one-argument
                // constructor. For example, 5L asked for as int? becomes 5 via Convert.ChangeType
                // and then new int?(5).
                Type valueType = type.GetGenericArguments()[0];
                object t = SimpleChangeType(value, valueType);
                return Activator.CreateInstance(type, new object[] { t });
            }

            if (value is string && type == typeof(Guid))
            {
                return new Guid(value as string);
            }

            if (value is string && type == typeof(Version))
            {
                return new Version(value as string);
            }

            // Values that Convert cannot handle are returned unconverted. The later SetValue then
            // decides whether they fit.
            if (!(value is IConvertible))
            {
                return value;
            }
            // Convert.ChangeType parses strings with the current culture, so "1,5" may mean 1.5 or
            // 15 depending on the machine.
            return Convert.ChangeType(value, type);
        }

        private static void SimpleSetPropertyValue(object changeObject, System.Reflection.PropertyInfo pi, object value)
        {
            // Both null and DBNull.Value are stored as null, so database nulls never reach
            // SimpleChangeType.
            if (value == null)
            {
                pi.SetValue(changeObject, null, null);
                return;
            }
            else if (value.GetType() == typeof(DBNull))
            {
                pi.SetValue(changeObject, null, null);
                return;
            }


            // Both branches convert the value to the declared property type before assigning it.
            if (pi.PropertyType.IsGenericType)
            {
                object IvalTr = SimpleChangeType(value, pi.PropertyType);
                pi.SetValue(changeObject, IvalTr, null);
            }
            else
            {
                object IvalT = SimpleChangeType(value, pi.PropertyType);
                pi.SetValue(changeObject, IvalT, null);
            }
        }

        private static void SimpleSetFieldValue(object changeObject, System.Reflection.FieldInfo fi, object value)
        {
            if (value == null)
            {
                fi.SetValue(changeObject, null);
                return;
            }
            else if (value.GetType() == typeof(DBNull))
            {
                fi.SetValue(changeObject, null);
                return;
            }

            if (fi.FieldType.IsGenericType)
            {
                object IvalTr = SimpleChangeType(value, fi.FieldType);
                fi.SetValue(changeObject, IvalTr);
            }
            else
            {
                object IvalT = SimpleChangeType(value, fi.FieldType);
                fi.SetValue(changeObject, IvalT);
            }
        }

        /// <summary>
        /// Fills public properties first and then public fields, taking each value from the column
        /// with the member's name. Members without a matching column are left untouched. Each
        /// member has its own try, so one failed conversion shows a message box and the rest still
        /// load. The same ob is returned.
        /// </summary>
        public static object DataRowToObject(DataRow dr, object ob)
        {
            foreach (System.Reflection.PropertyInfo pi in ob.GetType().GetProperties())
            {
                try
                {
                    if (dr.Table.Columns.IndexOf(pi.Name) >= 0)
                    {
                        object value = dr[pi.Name];
                        SimpleSetPropertyValue(ob, pi, value);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "DataRowToObject (properties) " + pi.ToString());
                }
            }

            foreach (System.Reflection.FieldInfo fi in ob.GetType().GetFields())
            {
                try
                {
                    if (dr.Table.Columns.IndexOf(fi.Name) >= 0)
                    {
                        object value = dr[fi.Name];
                        SimpleSetFieldValue(ob, fi, value);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "DataRowToObject (fields) " + fi.ToString());
                }
            }

            return ob;
        }

        public static void TryCopyObjectToObject(object from, object to)
        {
            if (from == null || to == null)
            {
                return;
            }

            // Only writable public properties of the target are filled. A same-named source
            // property is tried first and then a same-named source field. When both exist, the
            // field is written last and wins.
            foreach (System.Reflection.PropertyInfo pi in to.GetType().GetProperties())
            {
                if (pi.CanWrite == false)
                {
                    continue;
                }

                try
                {
                    System.Reflection.PropertyInfo pi2 = from.GetType().GetProperty(pi.Name);
                    if (pi2 != null)
                    {
                        SimpleSetPropertyValue(to, pi, pi2.GetValue(from, null));
                    }
                }
                catch
                {

                }


                try
                {
                    System.Reflection.FieldInfo pi2 = from.GetType().GetField(pi.Name);
                    if (pi2 != null)
                    {
                        SimpleSetPropertyValue(to, pi, pi2.GetValue(from));
                    }
                }
                catch
                {

                }
            }


            // Public fields of the target get the same property-then-field lookup. Failures are
            // again silently skipped.
            foreach (System.Reflection.FieldInfo pi in to.GetType().GetFields())
            {
                try
                {
                    System.Reflection.PropertyInfo pi2 = from.GetType().GetProperty(pi.Name);
                    if (pi2 != null)
                    {
                        SimpleSetFieldValue(to, pi, pi2.GetValue(from, null));
                    }
                }
                catch
                {

                }


                try
                {
                    System.Reflection.FieldInfo pi2 = from.GetType().GetField(pi.Name);
                    if (pi2 != null)
                    {
                        SimpleSetFieldValue(to, pi, pi2.GetValue(from));
                    }
                }
                catch
                {

                }
            }

        }

        public static bool IsNumeric(System.Object Expression)
        {
            bool returnValue;

            // NumberStyles.Any with invariant formatting accepts signs, thousands separators,
            // currency symbols, parentheses and exponents, so "1,234.5", "(5)" and "1e3" all count
            // as numeric. A null Expression becomes "" and gives false.
            returnValue = double.TryParse(Convert.ToString(Expression),
            System.Globalization.NumberStyles.Any,
            System.Globalization.NumberFormatInfo.InvariantInfo,
            out double _);

            return returnValue;
        }

        /// <summary>
        /// Each pass changes every "\n" to "\r\n", including ones already preceded by "\r", so
        /// "a\r\nb" becomes "a\r\r\nb".
        /// </summary>
        public static void NormalizeStrings(object obj)
        {
            if (obj == null)
            {
                return;
            }

            foreach (System.Reflection.PropertyInfo pi in obj.GetType().GetProperties())
            {
                if (pi.CanWrite && pi.PropertyType == typeof(string))
                {
                    try
                    {
                        string value = pi.GetValue(obj, null) as string;
                        if (value != null)
                        {
                            pi.SetValue(obj, value.Replace("\n", "\r\n"), null);
                        }
                    }
                    catch
                    {
                    }
                }

                // Indexed properties are skipped, because GetValue without index arguments throws
                // for them. Every list found, including arrays, has each of its elements
                // normalized recursively.
                System.Collections.IList li = (pi.CanRead && pi.GetIndexParameters().Length == 0) ? pi.GetValue(obj, null) as System.Collections.IList : null;
                if (li != null)
                {
                    foreach (object item in li)
                    {
                        NormalizeStrings(item);
                    }
                }
            }

            foreach (System.Reflection.FieldInfo pi in obj.GetType().GetFields())
            {
                // Fields need no writability check, but readonly string fields are still
                // attempted, and any failure is swallowed.
                if (pi.FieldType == typeof(string))
                {
                    try
                    {
                        string value = pi.GetValue(obj) as string;
                        if (value != null)
                        {
                            pi.SetValue(obj, value.Replace("\n", "\r\n"));
                        }
                    }
                    catch
                    {
                    }
                }

                // List-valued fields are walked the same way as list-valued properties.
                System.Collections.IList li = pi.GetValue(obj) as System.Collections.IList;
                if (li != null)
                {
                    foreach (object item in li)
                    {
                        NormalizeStrings(item);
                    }
                }
            }
        }
    }
}
