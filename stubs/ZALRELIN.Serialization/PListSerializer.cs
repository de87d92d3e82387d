// Replacement for the outside ZALRELIN.Serialization.PListSerializer: writes an object's members into a property-list dictionary and reads them back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Claunia.PropertyList;

namespace ZALRELIN.Serialization
{
    /// <summary>
    /// The members are the fields and properties marked [Obfuscation] (the record classes mark what
    /// they store); a type that marks none stores its public read/write fields and properties.
    /// [XmlIgnore] members are left out. Keys are the member names; nested objects are dictionaries,
    /// arrays are arrays, enums are numbers, other simple types are their invariant text.
    /// </summary>
    public class PListSerializer
    {
        private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public void Serialize(Claunia.PropertyList.NSDictionary dictionary, Type type, object content)
        {
            if (content == null)
                return;
            foreach (MemberInfo member in Members(type))
            {
                NSObject value = ToPList(GetValue(member, content));
                if (value != null)
                    dictionary[member.Name] = value;
            }
        }

        public object Deserialize(Claunia.PropertyList.NSDictionary dictionary, Type type)
        {
            object content = Activator.CreateInstance(type, true);
            Deserialize(dictionary, content, type);
            return content;
        }

        public void Deserialize(Claunia.PropertyList.NSDictionary dictionary, object content, Type type)
        {
            if (dictionary == null || content == null)
                return;
            foreach (MemberInfo member in Members(type))
            {
                NSObject value;
                if (!dictionary.TryGetValue(member.Name, out value) || value == null)
                    continue;
                if (!CanWrite(member))
                    continue;
                SetValue(member, content, FromPList(value, MemberType(member)));
            }
        }

        private static IEnumerable<MemberInfo> Members(Type type)
        {
            var all = new List<MemberInfo>();
            var names = new HashSet<string>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (MemberInfo m in t.GetFields(Instance | BindingFlags.DeclaredOnly).Cast<MemberInfo>()
                    .Concat(t.GetProperties(Instance | BindingFlags.DeclaredOnly).Where(p => p.GetIndexParameters().Length == 0)))
                {
                    if (m.IsDefined(typeof(XmlIgnoreAttribute), true) || m.IsDefined(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute), false))
                        continue;
                    if (names.Add(m.Name))
                        all.Add(m);
                }
            }
            var marked = all.Where(m => m.IsDefined(typeof(ObfuscationAttribute), true)).ToList();
            if (marked.Count > 0)
                return marked;
            return all.Where(m => IsPublic(m) && CanWrite(m));
        }

        private static bool IsPublic(MemberInfo member)
        {
            var field = member as FieldInfo;
            if (field != null)
                return field.IsPublic;
            var getter = ((PropertyInfo)member).GetGetMethod();
            return getter != null;
        }

        private static bool CanWrite(MemberInfo member)
        {
            var field = member as FieldInfo;
            if (field != null)
                return !field.IsInitOnly && !field.IsLiteral;
            return ((PropertyInfo)member).GetSetMethod(true) != null;
        }

        private static Type MemberType(MemberInfo member)
        {
            var field = member as FieldInfo;
            return field != null ? field.FieldType : ((PropertyInfo)member).PropertyType;
        }

        private static object GetValue(MemberInfo member, object content)
        {
            var field = member as FieldInfo;
            if (field != null)
                return field.GetValue(content);
            var property = (PropertyInfo)member;
            return property.GetGetMethod(true) == null ? null : property.GetValue(content, null);
        }

        private static void SetValue(MemberInfo member, object content, object value)
        {
            Type type = MemberType(member);
            if (value == null && type.IsValueType && Nullable.GetUnderlyingType(type) == null)
                return;
            var field = member as FieldInfo;
            if (field != null)
                field.SetValue(content, value);
            else
                ((PropertyInfo)member).SetValue(content, value, null);
        }

        private NSObject ToPList(object value)
        {
            if (value == null)
                return null;
            Type type = value.GetType();
            if (value is string)
                return new NSString((string)value);
            if (value is bool)
                return new NSNumber((bool)value);
            if (type.IsEnum)
                return new NSNumber(System.Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (value is float || value is double || value is decimal)
                return new NSNumber(System.Convert.ToDouble(value, CultureInfo.InvariantCulture));
            if (type.IsPrimitive && !(value is char) && !(value is IntPtr) && !(value is UIntPtr))
                return new NSNumber(System.Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (value is DateTime)
                return new NSDate((DateTime)value);
            if (value is byte[])
                return new NSData((byte[])value);
            if (value is IEnumerable)
            {
                var array = new NSArray();
                foreach (object item in (IEnumerable)value)
                    array.Add(ToPList(item) ?? new NSString(string.Empty));
                return array;
            }
            TypeConverter converter = TypeDescriptor.GetConverter(type);
            if (type.IsValueType || value is char || (converter.CanConvertTo(typeof(string)) && converter.CanConvertFrom(typeof(string)) && converter.GetType() != typeof(TypeConverter)))
                return new NSString(converter.ConvertToInvariantString(value));
            var dictionary = new NSDictionary();
            Serialize(dictionary, type, value);
            return dictionary;
        }

        private object FromPList(NSObject value, Type type)
        {
            if (value == null)
                return null;
            Type underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
                type = underlying;
            if (type == typeof(string))
            {
                var text = value as NSString;
                return text != null ? text.Content : System.Convert.ToString(value.ToObject(), CultureInfo.InvariantCulture);
            }
            if (type == typeof(byte[]))
            {
                var data = value as NSData;
                return data != null ? data.Bytes : null;
            }
            if (type == typeof(DateTime))
            {
                var date = value as NSDate;
                if (date != null)
                    return date.Date;
            }
            if (type.IsEnum)
            {
                var number = value as NSNumber;
                if (number != null)
                    return Enum.ToObject(type, number.ToLong());
                return Enum.Parse(type, value.ToObject().ToString(), true);
            }
            if (type.IsPrimitive || type == typeof(decimal))
            {
                object plain = value.ToObject();
                return System.Convert.ChangeType(plain, type, CultureInfo.InvariantCulture);
            }
            if (type.IsArray)
            {
                Type elementType = type.GetElementType();
                NSObject[] items = value is NSArray ? ((NSArray)value).GetArray() : new NSObject[0];
                Array array = Array.CreateInstance(elementType, items.Length);
                for (int i = 0; i < items.Length; i++)
                    array.SetValue(FromPList(items[i], elementType), i);
                return array;
            }
            var dictionary = value as Claunia.PropertyList.NSDictionary;
            if (dictionary != null)
                return Deserialize(dictionary, type);
            var str = value as NSString;
            if (str != null)
                return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(str.Content);
            return null;
        }
    }
}
