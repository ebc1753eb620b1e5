/*
 * Scores how likely two patient records are to describe the same person. It builds a MatcherEngine
 * with one weighted matcher per demographic field and returns the engine's weighted-average score.
 * Six of the fields are registered only when at least one record has a value. The surname and
 * address matchers are always registered, and some matchers may be flagged not applicable so the
 * engine skips them. After each call the engine's matchers are kept in Matchers for per-field
 * inspection.
 */
using System.Collections.Generic;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Extensions;
using CalveTix.Utility.Matching.PatientDemographics;

namespace CalveTix.Utility.Matching
{
    public class PatientMatcher
    {
        /// <summary>
        /// These are the keys under which each field's matcher is registered in the engine and
        /// later exposed through Matchers.
        /// </summary>
        public const string FORENAMES = "Forenames";
        public const string LASTNAME = "Surname";
        public const string HOSPITALNUMBER = "Hospital No.";
        public const string NHSNUMBER = "NHS No.";
        public const string GENDER = "Sex";
        public const string DOB = "DOB";
        public const string ADDRESS = "Address";
        public const string POSTCODE = "Postcode";

        /// <summary>
        /// This is null until CalculateMatchProbability first runs, and each call replaces it.
        /// </summary>
        public Dictionary<string, BaseMatcher> Matchers { get; private set; }


        /// <summary>
        /// Both records must be non-null, since their properties are read without checks.
        /// </summary>
        public decimal CalculateMatchProbability(PatientData p1, PatientData p2)
        {
            var engine = new MatcherEngine();

            // Surname is registered even when both are null.
            engine.Add(LASTNAME, new NameMatcher(p1.Lastname, p2.Lastname), MatchingWeights.LastNameWeighting);

            if (!AreBothNull(p1.Forenames, p2.Forenames))
            {
                engine.Add(FORENAMES, new FirstNameMatcher(p1.Forenames, p2.Forenames), MatchingWeights.FirstNameWeighting);
            }

            if (!AreBothNull(p1.HospitalNumber, p2.HospitalNumber))
            {
                engine.Add(HOSPITALNUMBER, new IdentifierMatcher(p1.HospitalNumber, p2.HospitalNumber), MatchingWeights.HospitalNumberWeighting);
            }

            var nhsmatch = new IdentifierMatcher(p1.NhsNumber.AsNhsNumber(), p2.NhsNumber.AsNhsNumber());

            // Only the first record is checked: a blank or whitespace NHS number there excludes
            // the field from scoring, while a blank second number leaves it applicable.
            if (p1.NhsNumber == null || p1.NhsNumber.Trim().Length == 0)
            {
                nhsmatch.IsNotApplicable = true;
            }

            // When both are null the matcher is never registered; when only the first is blank it
            // is registered but skipped.
            if (!AreBothNull(p1.NhsNumber, p2.NhsNumber))
            {
                engine.Add(NHSNUMBER, nhsmatch, MatchingWeights.NhsNumberWeighting);
            }

            if (!AreBothNull(p1.Gender, p2.Gender))
            {
                engine.Add(GENDER, new GenderMatcher(p1.Gender, p2.Gender), MatchingWeights.GenderWeighting);
            }

            if (!AreBothNull(p1.Dob, p2.Dob))
            {
                engine.Add(DOB, new DateMatcher(p1.Dob, p2.Dob), MatchingWeights.DobWeighting);
            }

            var addressMatcher = new AddressMatcher(p1.AddressLines, p2.AddressLines);

            // Unlike the other fields, empty strings count as missing here. The matcher stays
            // registered, so it still appears in Matchers when skipped.
            if (string.IsNullOrEmpty(p1.AddressLines) && string.IsNullOrEmpty(p2.AddressLines))
            {
                addressMatcher.IsNotApplicable = true;
            }

            addressMatcher.CorrectionFactor = 0.25m;
            engine.Add(ADDRESS, addressMatcher, MatchingWeights.AddressWeighting);

            if (!AreBothNull(p1.Postcode, p2.Postcode))
            {
                engine.Add(POSTCODE, new PostcodeMatcher(p1.Postcode, p2.Postcode), MatchingWeights.PostcodeWeighting);
            }

            engine.Calculate();

            Matchers = engine.Matchers;

            return engine.Score;
        }

        /// <summary>
        /// This returns true only when both are null; empty or whitespace strings count as present.
        /// </summary>
        public static bool AreBothNull(string s1, string s2)
        {
            return s1 == null && s2 == null;
        }
    }
}
