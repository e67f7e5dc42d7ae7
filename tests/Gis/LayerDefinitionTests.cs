/*
 * Round-trips a vector layer definition through its XML model and checks cloning, change
 * notification and enum parsing. Input holds one area rule, with the optional layer filter and
 * label rotation present at their defaults. Written is the same XML with both omitted, which is
 * what ToXml must produce. Read parses the document element into the model.
 */
using System;
using System.ComponentModel;
using System.Xml;
using Autodesk.Gis.ObjectModels.LayerDefinition;
using Xunit;

namespace Tests.Gis
{
    public class LayerDefinitionTests
    {
        /// <summary>
        /// {0} is where the label's optional Rotation element goes.
        /// </summary>
        const string Rule = "<AreaRule><LegendLabel>Residential</LegendLabel><Filter>ZONE = 1</Filter>"
            + "<Label><Unit>Centimeters</Unit><SizeContext>DeviceUnits</SizeContext><SizeX>2</SizeX><SizeY>0.3</SizeY>{0}</Label></AreaRule>";
        /// <summary>
        /// {0} takes the optional layer Filter and {1} the area rule.
        /// </summary>
        const string Layer = "<VectorLayerDefinition><FeatureName>Parcels</FeatureName><FeatureNameType>0</FeatureNameType>{0}"
            + "<PropertyMapping><Name>ZONE</Name><Value>Zoning</Value></PropertyMapping><Geometry>Geom</Geometry>"
            + "<VectorScaleRange><AreaTypeStyle>{1}</AreaTypeStyle></VectorScaleRange></VectorLayerDefinition>";

        // The layer's Filter and the label's Rotation are optional and at their default here.
        static readonly string Input = string.Format(Layer, "<Filter></Filter>", string.Format(Rule, "<Rotation>0</Rotation>"));
        static readonly string Written = string.Format(Layer, "", string.Format(Rule, ""));

        static VectorLayerDefinition Read(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return new VectorLayerDefinition(doc.DocumentElement);
        }

        /// <summary>
        /// The only area rule, reached through the first scale range and its area style.
        /// </summary>
        static AreaRule FirstRule(VectorLayerDefinition layer) => layer.VectorScaleRanges[0].AreaTypeStyle.AreaRules[0];

        [Fact]
        public void WritesBackWhatItReadLessOptionalDefaults()
        {
            // The empty filter and the zero rotation are dropped on writing; everything else comes
            // back unchanged and in the same order.
            Assert.Equal(Written, Read(Input).ToXml());
        }

        [Fact]
        public void CloneIsEqualAndIndependent()
        {
            var layer = Read(Input);
            var clone = (VectorLayerDefinition)layer.Clone();
            Assert.Equal(Written, clone.ToXml());

            // Any ModelChanged on the original fails the test, so edits to the clone must not
            // reach it.
            layer.ModelChanged += (sender, e) => Assert.Fail("the original heard an edit of the clone");
            FirstRule(clone).LegendLabel = "Commercial";
            clone.PropertyMappings[0].Value = "Use";
            // The original's XML is untouched by edits to the clone's rule and property mapping.
            Assert.Equal(Written, layer.ToXml());
        }

        [Fact]
        public void EditInAChildRuleRaisesModelChangedOnTheLayer()
        {
            var layer = Read(Input);
            object sender = null;
            string property = null;
            // The handler records the sender and the changed property name from the
            // PropertyChangedEventArgs.
            layer.ModelChanged += (s, e) => { sender = s; property = ((PropertyChangedEventArgs)e).PropertyName; };

            FirstRule(layer).Filter = "ZONE = 2";

            Assert.Same(FirstRule(layer), sender);
            Assert.Equal("Filter", property);
        }

        [Fact]
        public void BadEnumValueFailsAsEnumParseDoes()
        {
            // The expected message comes from Enum.Parse itself, so the comparison does not depend
            // on the exact wording.
            var expected = Assert.Throws<ArgumentException>(() => Enum.Parse(typeof(LengthUnit), "Furlongs"));
            var bad = Input.Replace("<Unit>Centimeters</Unit>", "<Unit>Furlongs</Unit>");

            // An unknown Unit value fails while reading, with the same exception type and message
            // as Enum.Parse.
            var thrown = Assert.Throws<ArgumentException>(() => Read(bad));
            Assert.Equal(expected.Message, thrown.Message);
        }
    }
}
