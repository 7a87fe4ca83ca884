/*
 * Changes at run time the value that an attribute on a property of T reports through
 * TypeDescriptor, for example whether a property grid shows that property. SetBrowsable is the
 * public entry. SetAttributes finds the property by name through GetPropertyInfo and checks that
 * the attribute is declared on it. It then writes the new value into a private field of the
 * attribute instance that TypeDescriptor holds for T, so the change applies to type T rather than
 * to one object.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace WatchDialTool.Fun
{
    /// <summary>
    /// Property 控件显示与不显示控制
    /// </summary>
    /// <typeparam name="T"></typeparam>
    class PropertyAttribute<T>
    {
        private bool SetAttributes<A>(string propertyName, object value)
        {
            PropertyInfo pi = GetPropertyInfo(propertyName);

            //判定propertyName类中是否存在
            if (pi != null)
            {
                Type attribute = typeof(A);
                //检查propertyName是否有需要的特性
                if (Attribute.GetCustomAttribute(pi, attribute) != null)
                {
                    //存在特性
                    string fieldStr = string.Empty;
                    // Each supported attribute is mapped to the name of its private backing field,
                    // and any other attribute type throws.
                    switch (attribute.Name)
                    {
                        case "CategoryAttribute":
                            fieldStr = "categoryValue";
                            break;
                        case "DescriptionAttribute":
                            fieldStr = "description";
                            break;
                        case "DisplayNameAttribute":
                            fieldStr = "_displayName";
                            break;
                        case "ReadOnlyAttribute":
                            fieldStr = "isReadOnly";
                            break;
                        case "BrowsableAttribute":
                            fieldStr = "browsable";
                            break;
                        default:
                            throw new Exception(string.Format("不能设置{0}的值", attribute.Name));
                    }
                    PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(typeof(T));
                    // GetField returns null if the attribute class has no field by that name, and
                    // SetValue on the next line then throws. The method only ever returns true;
                    // every failure is an exception.
                    FieldInfo fi = attribute.GetField(fieldStr, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.CreateInstance);
                    fi.SetValue(pdc[pi.Name].Attributes[attribute], value);
                    return true;
                }
                throw new Exception(string.Format("{0}不存在{1}特性", propertyName, attribute.Name));
            }
            throw new Exception(string.Format("不存在{0}属性", propertyName));
        }

        /// <summary>
        /// 获取propertyName属性信息
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        private PropertyInfo GetPropertyInfo(string propertyName)
        {
            // Matches the name exactly and case-sensitively against T's public properties,
            // returning the first match or null.
            PropertyInfo[] viewPi = typeof(T).GetProperties();

            foreach (PropertyInfo pi in viewPi)
            {
                if (pi.Name == propertyName)
                {
                    return pi;
                }
            }

            return null;
        }

        /// <summary>
        /// 设置propertyName属性是否显示
        /// </summary>
        /// <param name="propertyName">属性名称</param>
        /// <param name="value">为bool类型，true为显示，false为隐藏</param>
        /// <returns></returns>
        public bool SetBrowsable(string propertyName, bool value)
        {
            // true shows the property and false hides it. An unknown name, or a property without a
            // Browsable attribute, throws.
            return SetAttributes<BrowsableAttribute>(propertyName, value);
        }
    }
}
