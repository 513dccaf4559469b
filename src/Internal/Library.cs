/*
 * Process-wide holder of the generated data: it is created on the first access to Instance and
 * then kept. Its constructor builds one Repository per Language and loads the shared "General"
 * resources: filler text, credit cards and MAC vendors. Random picks use InternalGenerator.GenNext
 * with the list count as the bound.
 */
using ValraLin.NetCore.Enums;
using ValraLin.NetCore.Models;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ValraLin.NetCore.Internal
{
    internal class Library
    {
        #region Singleton
        private static Library _instance;
        private static Assembly _resourcesAssembly;
        internal string[] LorumIpsum { get; }

        internal List<CreditCard> CreditCards;
        internal List<MacVendor> MacVendors;

        /// <summary>
        /// The assembly that contains Library is looked up once and cached; Resources reads every
        /// embedded text file from it.
        /// </summary>
        internal static Assembly ResourcesAssembly => _resourcesAssembly ?? (_resourcesAssembly = Assembly.GetAssembly(typeof(Library)));

        public Dictionary<Language, Repository> Dictionary { get; }

        /// <summary>
        /// Every repository and list is filled here at once, so the first access to Instance reads
        /// all resource files.
        /// </summary>
        private Library()
        {
            Dictionary = new Dictionary<Language, Repository>()
            {
                {Language.Netherlands,Repository.Get(Language.Netherlands)},
                {Language.Belgium,Repository.Get(Language.Belgium)},
                {Language.UnitedStates,Repository.Get(Language.UnitedStates)},
            };

            LorumIpsum = Resources.Array("Lorum", "General");

            CreditCards = new List<CreditCard>();
            foreach (var str in Resources.Enumerable("CreditCards", "General"))
            {
                CreditCards.Add(CreditCard.FromResource(str));
            }

            MacVendors = new List<MacVendor>();
            foreach (var str in Resources.Enumerable("MacVendors", "General"))
            {
                MacVendors.Add(MacVendor.FromResource(str));
            }
        }

        public static Library Instance => _instance ?? (_instance = new Library());

        #endregion

        #region Methods

        public CreditCard GetCreditCard()
        {
            // GenNext's bound is exclusive, so Count lets every card be chosen; an empty list fails
            // here.
            return CreditCards[InternalGenerator.GenNext(CreditCards.Count)];
        }

        public MacVendor GetMacVendor()
        {
            // Throws if no MAC vendors were loaded, because the resulting index cannot point into
            // an empty list.
            return MacVendors[InternalGenerator.GenNext(MacVendors.Count)];
        }

        /// <summary>
        /// A blank filter returns the cached list itself, so a caller that changes it also changes
        /// later results.
        /// </summary>
        public List<MacVendor> GetMacVendors(string filter)
        {
            if (string.IsNullOrWhiteSpace(filter))
                return MacVendors;

            // Matching is case-insensitive because both sides are lower-cased before the substring
            // test.
            return MacVendors.Where(x => x.Name.ToLower().Contains(filter.ToLower())).ToList();
        }
        #endregion
    }

}
