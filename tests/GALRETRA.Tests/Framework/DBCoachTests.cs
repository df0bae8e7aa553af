/*
 * Checks that DBCoach, keyed on TemplateID through SetPK, reports only the server records that
 * differ from what it holds: of two stored templates, the one whose Remark changed comes back and
 * the identical one does not.
 */
using System;
using System.Linq;
using com.galretra.api;
using GALRETRA.UI.Framework.Units.DBCoachHelper;
using Xunit;

namespace GALRETRA.Tests.Framework
{
    /// <summary>
    /// DataCoach's in-memory store, as it is filled from the local files and asked which server records are new.
    /// </summary>
    public class DBCoachTests
    {
        [Fact]
        public void OnlyChangedRecordsAreNew()
        {
            var coach = new DBCoach();
            coach.SetPK<TRXStrategyTemplate>(p => new Tuple<long>(p.TemplateID));
            coach.Add((object)new TRXStrategyTemplate { TemplateID = 1, Remark = "a", EffectiveDate = new DateTime(2026, 12, 14) });
            coach.AddListObject(new object[] { new TRXStrategyTemplate { TemplateID = 2, Remark = "a" } });

            var newItems = coach.CompareGetNewItems(new[]
            {
                new TRXStrategyTemplate { TemplateID = 1, Remark = "a", EffectiveDate = new DateTime(2026, 12, 14) },
                new TRXStrategyTemplate { TemplateID = 2, Remark = "b" },
            });

            // Template 1 matches its stored copy field for field, while template 2 differs only in
            // Remark ("a" stored, "b" sent), so only ID 2 is expected.
            Assert.Equal(new long[] { 2 }, newItems.Select(i => i.TemplateID));
        }
    }
}
