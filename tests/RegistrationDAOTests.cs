/*
 * Tests how RegistrationDAO reads comma-separated lines into RegistrationVO objects and imports
 * them into a match database. Each line becomes one entry; complete marks whether every field
 * parsed. Only complete entries are inserted, in a single all-or-nothing import.
 */
using System.Collections.Generic;
using System.Data.Odbc;
using Xunit;

namespace ImportToEZWS.Tests
{
    public class RegistrationDAOTests
    {
        [Fact]
        public void readFileKeepsEveryLineAndMarksTheIncompleteOnes()
        {
            // The lines are a header, a full line, a non-numeric squad, a short line, and a line
            // with extra fields.
            List<RegistrationVO> registrations = Registrations.read(
                "competitor,first,last,prefix,suffix,division,class,female,military,law,age,squad,pf,reentry,fee",
                Registrations.good,
                "8,Bob,Ray,TY,55,Open,C,N,N,N,Junior,x,Major,N,Y",
                "9,Cy,Dunn",
                "10,Di,Fox,L,9,Limited,A,Y,Y,Y,Lady,2,Major,Y,N,extra,more");

            // The header line counts as an entry too.
            Assert.Equal(5, registrations.Count);
            Assert.False(registrations[0].complete);
            // The header's first field is not a number, so parsing stops before any name is set.
            Assert.Null(registrations[0].firstName);

            RegistrationVO full = registrations[1];
            Assert.True(full.complete);
            Assert.Equal(new object[] { 7, "Ann", "Lee", "A", "1234", "Production", "B", "Y", "N", "N", "Senior", 3, "Minor", "N", "Y" },
                new object[] { full.competitorNum, full.firstName, full.lastName, full.uspsaPrefix, full.uspsaSuffix, full.division,
                    full.classification, full.female, full.military, full.law, full.age, full.squadNum, full.powerFactor,
                    full.reEntry, full.paysFee });

            RegistrationVO badSquad = registrations[2];
            Assert.False(badSquad.complete);
            Assert.Equal("Junior", badSquad.age);
            // Parsing goes field by field and stops at the squad "x": age, before it, is set, and
            // the power factor, after it, is not.
            Assert.Null(badSquad.powerFactor);

            Assert.False(registrations[3].complete);
            // A short line keeps the fields it has but stays incomplete.
            Assert.Equal("Dunn", registrations[3].lastName);

            Assert.True(registrations[4].complete);
            // Fields past the fifteenth are ignored, and the line still counts as complete.
            Assert.Equal("N", registrations[4].paysFee);
        }

        [Fact]
        public void importWithProgressInsertsEveryCompleteRegistrationInItsColumns()
        {
            string dbFileName = Registrations.newMatchDatabase();
            List<RegistrationVO> registrations = Registrations.read("competitor,first", Registrations.good, "9,Cy,Dunn",
                "10,Di,Fox,L,9,Limited,A,Y,Y,Y,Lady,2,Major,Y,N");
            int steps = 0;

            RegistrationDAO.importWithProgress(registrations, dbFileName, () => steps++);

            // The callback runs once per registration, incomplete ones included: four lines, four
            // steps.
            Assert.Equal(4, steps);
            Assert.Equal(new[] { "7,Ann,Lee,A,1234,Production,B,Y,N,N,Senior,3,Minor,N,Y", "10,Di,Fox,L,9,Limited,A,Y,Y,Y,Lady,2,Major,Y,N" },
                Registrations.rows(dbFileName));
        }

        [Fact]
        public void aFailedInsertCommitsNoRowOfTheImport()
        {
            string dbFileName = Registrations.newMatchDatabase();
            RegistrationDAO.importWithProgress(Registrations.read(Registrations.good), dbFileName, () => { });

            // Competitor 10 goes in first, then the repeated 7 fails.
            Assert.Throws<OdbcException>(() => RegistrationDAO.importWithProgress(
                Registrations.read("10,Di,Fox,L,9,Limited,A,Y,Y,Y,Lady,2,Major,Y,N", Registrations.good), dbFileName, () => { }));

            // Competitor 10 is absent afterwards, so the failed import left none of its rows.
            Assert.Equal(new[] { Registrations.good }, Registrations.rows(dbFileName));
        }
    }
}
