/*
 * Reflection-driven checks over every description type in the assembly. Each public setter must
 * mark its property dirty. Each metadata class must register its description under the name the
 * description reports, and may register only keys that are real properties. The geographic
 * metadata must register related types into every context, not only the first. DescriptionTypes
 * and Sample supply the types and a value for each property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Infragistics.Win.Description;
using Xunit;

namespace Tests
{
    public class DescriptionTests
    {
        private static IEnumerable<Type> DescriptionTypes()
        {
            // Only concrete types are taken, since each one is created through its parameterless
            // constructor.
            return typeof(Description).Assembly.GetTypes().Where(t => typeof(Description).IsAssignableFrom(t) && !t.IsAbstract);
        }

        private static object Sample(Type type)
        {
            // Value types get their default, so setters are also tested with values such as 0 or
            // false.
            return type == typeof(string) ? "x" : type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        [Fact]
        public void EachSetterMarksItsPropertyDirty()
        {
            foreach (Type type in DescriptionTypes())
            {
                Description description = (Description)Activator.CreateInstance(type);
                foreach (PropertyInfo property in type.GetProperties().Where(p => p.CanWrite && p.GetSetMethod() != null))
                {
                    // Dirtiness records that the setter ran, not that the value changed, because
                    // even a value type's default counts.
                    Assert.False(description.IsDirty(property.Name), type.Name + "." + property.Name);
                    property.SetValue(description, Sample(property.PropertyType));
                    Assert.True(description.IsDirty(property.Name), type.Name + "." + property.Name);
                }
            }
        }

        [Fact]
        public void EachMetadataRegistersItsTypeAndPropertyTypes()
        {
            int registered = 0;
            foreach (Type metadataType in typeof(Description).Assembly.GetTypes().Where(t => t.Name.EndsWith("Metadata") && t.Namespace == typeof(Description).Namespace))
            {
                MethodInfo register = metadataType.GetMethod("Register", new[] { typeof(TypeDescriptionContext) });
                // The description is found by name. XDescriptionMetadata becomes XDescription, and
                // other names just lose Metadata, so CustomMapImageryMetadata becomes
                // CustomMapImagery.
                Type descriptionType = typeof(Description).Assembly.GetType(metadataType.FullName.Replace("DescriptionMetadata", "Description").Replace("Metadata", ""));
                // Metadata is skipped if it has no static Register taking a context or no concrete
                // description.
                if (register == null || descriptionType == null || descriptionType.IsAbstract)
                    continue;
                TypeDescriptionContext context = new TypeDescriptionContext();
                register.Invoke(null, new object[] { context });
                // Some descriptions declare their own Type beside the base one: read the nearest.
                Type declaring = descriptionType;
                while (declaring.GetProperty("Type", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) == null)
                    declaring = declaring.BaseType;
                // The registered name is read from the Type property of a fresh instance.
                string typeName = (string)declaring.GetProperty("Type", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).GetValue(Activator.CreateInstance(descriptionType));
                Assert.IsType(descriptionType, context.CreateDescription(typeName));
                Dictionary<string, string> metadata = context.GetMetadata(typeName);
                Assert.NotNull(metadata);
                // Keys that start with an underscore or hold @ are skipped. Every other key must
                // be a public property of the description.
                string[] missing = metadata.Keys.Where(k => !k.StartsWith("_") && !k.Contains("@") && descriptionType.GetProperty(k) == null).ToArray();
                Assert.True(missing.Length == 0, typeName + " registers " + string.Join(", ", missing));
                registered++;
            }
            // Requiring more than 40 registrations guards against a name rule that quietly matches
            // nothing.
            Assert.True(registered > 40, registered.ToString());
        }

        [Fact]
        public void EachContextGetsTheTypesThatTheGeographicMetadataRelateTo()
        {
            var related = new (Action<TypeDescriptionContext> Register, string Type)[]
            {
                (GeographicMapDescriptionMetadata.Register, "NumericXAxis"),
                (CustomMapImageryMetadata.Register, "GetTileImageUriArgs"),
                (GeographicContourLineSeriesDescriptionMetadata.Register, "TriangulationStatusEventArgs"),
                (GeographicHighDensityScatterSeriesDescriptionMetadata.Register, "ProgressiveLoadStatusEventArgs"),
                (GeographicMapImageryDescriptionMetadata.Register, "ImagesChangedEventArgs"),
                (GeographicPolylineSeriesDescriptionMetadata.Register, "StyleShapeEventArgs"),
            };
            foreach (var pair in related)
            {
                // The first context takes whatever one-time registration Register does. Only the
                // second context is checked, so related types must be registered into each new
                // context.
                pair.Register(new TypeDescriptionContext());
                TypeDescriptionContext second = new TypeDescriptionContext();
                pair.Register(second);
                Assert.True(second.GetMetadata(pair.Type) != null, pair.Type);
            }
        }
    }
}
