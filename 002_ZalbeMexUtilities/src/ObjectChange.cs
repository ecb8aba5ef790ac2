/*
 * Compares two objects of the same runtime type property by property, using their ToString text.
 * It returns one ChangeLog for each property whose text differs. All entries share a single
 * timestamp, the class name, and the int key read from the old object's LoggingPrimaryKeyAttribute
 * property. Objects of different types give an empty list.
 */
using SeldeRia.Utilities.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SeldeRia.Utilities
{
    public static class ObjectChange
    {
        public static List<ChangeLog> GetChanges(Object oldEntry, Object newEntry)
        {
            List<ChangeLog> changeLogs = new List<ChangeLog>();
            //Get type of the object
            Type oldType = oldEntry.GetType();
            Type newType = newEntry.GetType();

            //If both object is not the same return empty list.
            if (oldType != newType)
            {
                return changeLogs;
            }

            PropertyInfo[] oldOPs = oldType.GetProperties();
            PropertyInfo[] newOPs = newType.GetProperties();
            DateTime now = DateTime.Now;
            // First throws when no property carries the marker. The cast throws when the key value
            // is null or is not a boxed int.
            int uid = (int)oldOPs.Where(x => Attribute.IsDefined(x, typeof(LoggingPrimaryKeyAttribute))).First().GetValue(oldEntry);

            string className = oldEntry.GetType().Name;
            foreach (var oldProperty in oldOPs)
            {
                // Properties marked IgnoreLogging are skipped. Values are compared as strings, so
                // two null values count as equal. A reference type without its own ToString shows
                // the same type name on both sides, so a change in it goes unnoticed.
                PropertyInfo newProperty = newOPs.Where(x => !Attribute.IsDefined(x, typeof(IgnoreLoggingAttribute)) && x.Name == oldProperty.Name && x.PropertyType == oldProperty.PropertyType).FirstOrDefault();

                if (newProperty == null)
                {
                    continue;
                }
                string oldValue = oldProperty.GetValue(oldEntry)?.ToString();
                string newValue = newProperty.GetValue(newEntry)?.ToString();
                if (newProperty != null && oldValue != newValue)
                {
                    changeLogs.Add(new ChangeLog()
                    {
                        key = uid,
                        date_changed = now,
                        class_name = className,
                        property_name = newProperty.Name,
                        old_value = oldProperty.GetValue(oldEntry)?.ToString(),
                        new_value = newProperty.GetValue(newEntry)?.ToString()
                    });
                }
            }
            return changeLogs;
        }
    }
}
