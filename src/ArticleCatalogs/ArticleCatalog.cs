/*
 * Builds a fixed catalog of article identifiers when the class is constructed. The constructor
 * first runs the shared module initialization, then adds a hard-coded list of six-digit strings to
 * the inherited Articles collection. Each entry uses the same string as both key and value, so a
 * lookup by identifier returns that identifier. No state is created here beyond what
 * ArticleCatalogBase holds and what the initializer sets up.
 */
using System.Resources;
using System.Windows;

namespace ArticleCatalogs
{
    /// <summary>
    /// Adds no members of its own. All behavior beyond the base class sits in the constructor, so
    /// every new instance carries the same preset list.
    /// </summary>
    public class ArticleCatalog : ArticleCatalogBase
    {
        /// <summary>
        /// Runs the initializer on each construction, not just the first. Repeat calls therefore
        /// rely on ModuleInitializer.Instance.Initialize handling that.
        /// </summary>
        public ArticleCatalog()
        {
            // Must stay ahead of the Add calls so that module setup has run before any entry
            // reaches Articles. Moving it below them would let entries be added before
            // initialization.
            ModuleInitializer.Instance.Initialize();
            // Key and value are written as the same literal. A new entry should follow that
            // pattern, for example Add("200000", "200000"), unless callers are meant to read a
            // different value back.
            Articles.Add(@"181956", @"181956");
            Articles.Add(@"181992", @"181992");
            Articles.Add(@"182012", @"182012");
            Articles.Add(@"182062", @"182062");
            Articles.Add(@"182110", @"182110");
            Articles.Add(@"182140", @"182140");
            Articles.Add(@"182186", @"182186");
            Articles.Add(@"182214", @"182214");
            Articles.Add(@"182320", @"182320");
            Articles.Add(@"182402", @"182402");
            // Entries are added in the listed order, not in numeric order: 191112 comes between
            // 182402 and 182504. Any ordering that callers see depends on how the Articles
            // collection stores them.
            Articles.Add(@"191112", @"191112");
            Articles.Add(@"182504", @"182504");
            Articles.Add(@"191230", @"191230");
            Articles.Add(@"182586", @"182586");
            Articles.Add(@"182688", @"182688");
            Articles.Add(@"196770", @"196770");
            Articles.Add(@"182794", @"182794");
            Articles.Add(@"182876", @"182876");
            Articles.Add(@"191502", @"191502");
            Articles.Add(@"191592", @"191592");
            Articles.Add(@"182926", @"182926");
            Articles.Add(@"191754", @"191754");
            Articles.Add(@"191868", @"191868");
            Articles.Add(@"191950", @"191950");
            Articles.Add(@"192064", @"192064");
            Articles.Add(@"183008", @"183008");
            Articles.Add(@"183086", @"183086");
            Articles.Add(@"183194", @"183194");
            Articles.Add(@"183316", @"183316");
            Articles.Add(@"183362", @"183362");
            Articles.Add(@"192408", @"192408");
            Articles.Add(@"192474", @"192474");
            Articles.Add(@"183448", @"183448");
            Articles.Add(@"183530", @"183530");
            Articles.Add(@"183640", @"183640");
            Articles.Add(@"183766", @"183766");
            Articles.Add(@"183928", @"183928");
            Articles.Add(@"184034", @"184034");
            Articles.Add(@"184184", @"184184");
            Articles.Add(@"184330", @"184330");
            Articles.Add(@"184404", @"184404");
            Articles.Add(@"184456", @"184456");
            Articles.Add(@"184608", @"184608");
            Articles.Add(@"184858", @"184858");
            // Here too the listing departs from numeric order, adding 184858 before 184740.
            // Sorting the list would change the insertion sequence.
            Articles.Add(@"184740", @"184740");
            Articles.Add(@"193306", @"193306");
            Articles.Add(@"193364", @"193364");
            Articles.Add(@"193450", @"193450");
            Articles.Add(@"193540", @"193540");
            Articles.Add(@"193618", @"193618");
            Articles.Add(@"184974", @"184974");
            Articles.Add(@"185028", @"185028");
            Articles.Add(@"185126", @"185126");
            Articles.Add(@"185204", @"185204");
            Articles.Add(@"185262", @"185262");
            Articles.Add(@"185348", @"185348");
            Articles.Add(@"185406", @"185406");
            Articles.Add(@"185492", @"185492");
            Articles.Add(@"185550", @"185550");
            Articles.Add(@"185636", @"185636");
            Articles.Add(@"185694", @"185694");
            Articles.Add(@"185780", @"185780");
            Articles.Add(@"185838", @"185838");
            Articles.Add(@"185924", @"185924");
            Articles.Add(@"185982", @"185982");
            // From here a run of 1968xx to 1970xx identifiers sits between the 1859xx and 1864xx
            // groups. Like the other runs, it is placed by position in the list, not by value.
            Articles.Add(@"196820", @"196820");
            Articles.Add(@"196848", @"196848");
            Articles.Add(@"196878", @"196878");
            Articles.Add(@"196908", @"196908");
            Articles.Add(@"196948", @"196948");
            Articles.Add(@"196990", @"196990");
            Articles.Add(@"197044", @"197044");
            Articles.Add(@"197096", @"197096");
            Articles.Add(@"186436", @"186436");
            Articles.Add(@"186490", @"186490");
            Articles.Add(@"186548", @"186548");
            Articles.Add(@"186634", @"186634");
            Articles.Add(@"186692", @"186692");
            Articles.Add(@"194862", @"194862");
            Articles.Add(@"186778", @"186778");
            Articles.Add(@"186840", @"186840");
            Articles.Add(@"186954", @"186954");
            Articles.Add(@"187012", @"187012");
            Articles.Add(@"187070", @"187070");
            Articles.Add(@"187132", @"187132");
            Articles.Add(@"187194", @"187194");
            Articles.Add(@"187276", @"187276");
            Articles.Add(@"187338", @"187338");
            Articles.Add(@"187444", @"187444");
            Articles.Add(@"187550", @"187550");
            Articles.Add(@"187656", @"187656");
            Articles.Add(@"187754", @"187754");
            Articles.Add(@"187832", @"187832");
            Articles.Add(@"197140", @"197140");
            Articles.Add(@"197188", @"197188");
            Articles.Add(@"197240", @"197240");
            Articles.Add(@"197284", @"197284");
            Articles.Add(@"197362", @"197362");
            Articles.Add(@"187922", @"187922");
            Articles.Add(@"188000", @"188000");
            Articles.Add(@"188114", @"188114");
            Articles.Add(@"188236", @"188236");
            Articles.Add(@"188342", @"188342");
            Articles.Add(@"188516", @"188516");
            Articles.Add(@"188670", @"188670");
            Articles.Add(@"188862", @"188862");
            Articles.Add(@"188956", @"188956");
            Articles.Add(@"189050", @"189050");
            Articles.Add(@"189144", @"189144");
            Articles.Add(@"189266", @"189266");
            Articles.Add(@"189448", @"189448");
            Articles.Add(@"189562", @"189562");
            Articles.Add(@"189656", @"189656");
            Articles.Add(@"189818", @"189818");
            Articles.Add(@"197396", @"197396");
            Articles.Add(@"197438", @"197438");
            Articles.Add(@"197490", @"197490");
            Articles.Add(@"197540", @"197540");
            Articles.Add(@"197590", @"197590");
            // 196422 and 196500 are added after 197590 although they are smaller. Each key in the
            // whole list appears only once.
            Articles.Add(@"196422", @"196422");
            Articles.Add(@"196500", @"196500");
            // Last entry added. Once this line runs, the catalog is complete and nothing else in
            // the constructor changes Articles.
            Articles.Add(@"197642", @"197642");
        }
    }
}
