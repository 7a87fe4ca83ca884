/*
 * Orders the properties that a property grid shows for an expandable object. GetProperties reads
 * each property's PropertyOrderAttribute, using 0 when it is absent, and wraps the name and order
 * in a PropertyOrderPair. It sorts the pairs through CompareTo and passes the resulting list of
 * names to PropertyDescriptorCollection.Sort.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Reflection;

namespace WatchDialTool.Fun
{
    public class PropertySorter : ExpandableObjectConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, attributes);
            // Sort the properties
            ArrayList orderedProperties = new ArrayList();
            foreach (PropertyDescriptor pd in pdc)
            {
                Attribute attribute = pd.Attributes[typeof(PropertyOrderAttribute)];
                if (attribute != null)
                {
                    PropertyOrderAttribute poa = (PropertyOrderAttribute)attribute;
                    orderedProperties.Add(new PropertyOrderPair(pd.Name, poa.Order));
                }
                else
                {
                    // Unmarked properties sort as order 0, so they appear before positive orders
                    // and after negative ones: A(2), B(none) and C(1) give B, C, A.
                    orderedProperties.Add(new PropertyOrderPair(pd.Name, 0));
                }
            }

            orderedProperties.Sort();
            ArrayList propertyNames = new ArrayList();
            foreach (PropertyOrderPair pop in orderedProperties)
            {
                propertyNames.Add(pop.Name);
            }

            // Sort returns a new collection in the order of the given names.
            return pdc.Sort((string[])propertyNames.ToArray(typeof(string)));
        }
    }

    /// <summary>
    /// Can only be placed on properties; a larger Order puts the property later.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        private int _order;
        public PropertyOrderAttribute(int order)
        {
            _order = order;
        }
        public int Order
        {
            get { return _order; }
        }
    }

    public class PropertyOrderPair : IComparable
    {
        private int _order;
        private string _name;

        public string Name
        {
            get { return _name; }
        }

        public PropertyOrderPair(string name, int order)
        {
            _order = order;
            _name = name;
        }

        /// <summary>
        /// Sorts by order ascending, then by name with String.Compare. Passing anything but a
        /// PropertyOrderPair throws InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            int otherOrder = ((PropertyOrderPair)obj)._order;
            if (otherOrder == _order)
            {
                string otherName = ((PropertyOrderPair)obj)._name;
                return String.Compare(_name, otherName);
            }
            else if (otherOrder > _order)
            {
                return -1;
            }
            return 1;
        }
    }
}
