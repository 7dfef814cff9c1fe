/*
 * Maps BoatClass enum values to text descriptions and back. The map is built once by reflection
 * over the enum's fields and then shared through a single instance created on first use. Each
 * description is the field's XmlEnum name when present, otherwise the enum name, and the same
 * entries feed both lookup directions.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using Dorvenix.SchemasLib.UserInformation2_1;
using BoatClass = Dorvenix.SchemasLib.UserInformation2_1.BoatClass;

namespace Dorvenix.CoreLib
{
    public class BoatClassParser
    {
        private static BoatClassParser _instance;
        private readonly Dictionary<string, BoatClass> _dictionary;
        private readonly List<string> _boatClassDescriptions; 

        private BoatClassParser()
        {
            var boatClassType = typeof(BoatClass);
            var boatClassFields = boatClassType.GetFields();
            _dictionary = new Dictionary<string, BoatClass>();
            _boatClassDescriptions = new List<string>();
            foreach (var fieldInfo in boatClassFields)
            {
                // Skips the enum's special-name backing field, leaving only the declared members.
                if (fieldInfo.IsSpecialName)
                    continue;
                var boatClassValue = (BoatClass) Enum.Parse(boatClassType, fieldInfo.Name);
                string description;
                var xmlAttributes = fieldInfo.GetCustomAttributes(typeof (XmlEnumAttribute), false);
                if (xmlAttributes.Length > 0)
                {
                    description = (xmlAttributes[0] as XmlEnumAttribute).Name;
                }
                else
                {
                    description = boatClassValue.ToString();
                }
                // Add throws on a repeated description, so two fields with the same XmlEnum name
                // would stop construction.
                _dictionary.Add(description, boatClassValue);
                _boatClassDescriptions.Add(description);
            }
        }

        public BoatClass Lookup(string className)
        {
            BoatClass result;
            // An unknown name leaves result at default(BoatClass), the enum's zero value, instead
            // of throwing.
            _dictionary.TryGetValue(className, out result);
            return result;
        }

        public string GetDescription(BoatClass boatClass)
        {
            var result = string.Empty;
            // Scans the dictionary linearly and returns an empty string when the value has no
            // description.
            if (_dictionary.ContainsValue(boatClass))
            {
                foreach (var kv in _dictionary)
                {
                    if (kv.Value == boatClass)
                    {
                        result = kv.Key;
                        break;
                    }
                }
            }
            return result;
        }

        public static BoatClassParser Instance()
        {
            // Created on the first call and reused afterwards.
            return _instance ?? (_instance = new BoatClassParser());
        }

        public static IList<string> BoatClassDescriptions
        {
            // Returns the singleton's own list rather than a copy.
            get { return Instance()._boatClassDescriptions; }
        }
    }
}
