/*
 * Turns one Web API parameter into help-page rows: a complex type bound from the URI yields one
 * row per simple property, and anything else yields one row with its own name and type name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.Http.Description;

namespace HuntSmart.Areas.HelpPage.ModelDescriptions
{
    public class ParameterDescription
    {
        public string Name { get; set; }

        public string TypeName { get; set; }

        public static IEnumerable<ParameterDescription> Create(ApiParameterDescription parameter)
        {
            var type = parameter.ParameterDescriptor.ParameterType;
            // A complex type read from the URI binds its properties one by one, so each simple
            // property becomes a row of its own; properties of complex type are dropped.
            if (parameter.Source == ApiParameterSource.FromUri && !IsSimple(type))
                return type.GetProperties().Where(p => IsSimple(p.PropertyType))
                    .Select(p => new ParameterDescription { Name = p.Name, TypeName = p.PropertyType.Name });
            return new[] { new ParameterDescription { Name = parameter.Name, TypeName = type.Name } };
        }

        /// <summary>
        /// A type counts as simple when its TypeConverter can read it from a string, as for int,
        /// bool, double, DateTime and string; a plain class has no such converter.
        /// </summary>
        static bool IsSimple(System.Type type)
        {
            return TypeDescriptor.GetConverter(type).CanConvertFrom(typeof(string));
        }
    }
}
