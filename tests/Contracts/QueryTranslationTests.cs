/*
 * Checks that queries and extraction-status records survive conversion between the client's
 * Currency contract types and the R2013 wire types. DataMemberTranslator turns a Currency object
 * into its R2013 form with ToService and back again with ToCurrency. The nested-query test also
 * passes the wire form through DataContractSerializer in between, so the data must survive the XML
 * step as well as both conversions.
 */
using System.IO;
using System.Runtime.Serialization;
using Connect.Service.Contracts;
using Xunit;
using Currency = Connect.Service.Contracts.Currency;
using R2013 = Connect.Service.Contracts.R2013;

namespace Tests.Contracts
{
    public class QueryTranslationTests
    {
        /// <summary>
        /// Builds a Must condition whose property is made from the id, given twice, plus the value
        /// and true.
        /// </summary>
        static Currency.QueryCondition Condition(string id, object value, Currency.QueryCondition.OperatorType op)
        {
            return new Currency.QueryCondition { Property = new Currency.Property(id, id, value, true), Operator = op, Rule = Currency.QueryCondition.RuleType.Must };
        }

        [Fact]
        public void NestedQueryCrossesTheWireAndComesBackWhole()
        {
            // The query has two levels of groups: an outer MustNot group with no conditions of its
            // own, holding a May group with one NE condition. This checks the nesting and each
            // level's rule.
            var query = new Currency.Query
            {
                Bookmark = "page2",
                Conditions = new[] { Condition("Name@system", "plan", Currency.QueryCondition.OperatorType.Has) },
                Groups = new[]
                {
                    new Currency.Query.Group
                    {
                        Rule = Currency.Query.Group.RuleType.MustNot,
                        Groups = new[] { new Currency.Query.Group { Rule = Currency.Query.Group.RuleType.May, Conditions = new[] { Condition("Class@system", "dwg", Currency.QueryCondition.OperatorType.NE) } } }
                    }
                }
            };

            var wire = DataMemberTranslator<R2013.Query>.Instance().ToService<R2013.Query>(query);
            var serializer = new DataContractSerializer(typeof(R2013.Query));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, wire);
            // Rewinds the stream before reading, since writing left its position at the end.
            stream.Position = 0;
            var back = DataMemberTranslator<R2013.Query>.Instance().ToCurrency<Currency.Query>(serializer.ReadObject(stream));

            Assert.Equal("page2", back.Bookmark);
            Assert.Equal("plan", back.Conditions[0].Property.Value);
            Assert.Equal(Currency.QueryCondition.OperatorType.Has, back.Conditions[0].Operator);
            Assert.Equal(Currency.Query.Group.RuleType.MustNot, back.Groups[0].Rule);
            // The outer group had no conditions set and comes back with an empty array, since
            // Assert.Empty would fail on null.
            Assert.Empty(back.Groups[0].Conditions);
            var inner = back.Groups[0].Groups[0];
            Assert.Equal(Currency.Query.Group.RuleType.May, inner.Rule);
            Assert.Equal("Class@system", inner.Conditions[0].Property.Id);
            Assert.Equal(Currency.QueryCondition.OperatorType.NE, inner.Conditions[0].Operator);
            Assert.Equal(Currency.QueryCondition.RuleType.Must, inner.Conditions[0].Rule);
        }

        [Fact]
        public void ContainerFlagOfAnElementTypeCrossesTheWire()
        {
            // A container element type. Its IsContainer flag is checked on the wire form and again
            // after the conversion back.
            var blocks = new Currency.DeepIndexObjectTypeExtractionStatus { SystemName = "acdbblocktablerecord", IsContainer = true, Enabled = true };
            var translator = DataMemberTranslator<R2013.DeepIndexObjectTypeExtractionStatus>.Instance();
            var wire = translator.ToService<R2013.DeepIndexObjectTypeExtractionStatus>(blocks);
            Assert.True(wire.IsContainer);
            Assert.True(translator.ToCurrency<Currency.DeepIndexObjectTypeExtractionStatus>(wire).IsContainer);
        }
    }
}
