/*
 * Builds two fixed GeneticMap objects for the Diseases section from literal manifestation, allel,
 * mutation and gene records. It also attaches to each manifestation a classification tree read
 * from the classification-group service. MoqAsync and NewMoqAsync repeat one pattern per record:
 * fill shared locals, wrap them in a ManifestationItem, await ClassificationBuilder with the
 * manifestation Id as text, then add all four items to the map under their Ids.
 * ClassificationBuilder sends one service request and passes the Protocol tree of the response to
 * Analizator, which copies it recursively. Each builder ends by adding a link chain per
 * manifestation that repeats those Ids and chances.
 */
using GARDETOR.ClassificationGroup.Interfaces;
using GARDETOR.ClassificationGroup.Models;
using GARDETOR.Diseases.Models;
using GARDETOR.Diseases.Models.Items;
using GARDETOR.Diseases.Models.Link;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARDETOR.Diseases.Commons.Moq
{
    /// <summary>
    /// Цель файла: Генерация генной карты.
    /// </summary>
    internal class FillJson
    {
        /// <summary>
        /// Section name that both builders write into geneticMap.Section as their last step. It is
        /// static and readonly, so every instance writes the same value and nothing in this class
        /// can change it between calls.
        /// </summary>
        private static readonly string _section = "Diseases";
        /// <summary>
        /// Classification-group service, read only by ClassificationBuilder. Each record that calls
        /// ClassificationBuilder awaits one request on it, so MoqAsync depends on it five times and
        /// NewMoqAsync nine times. A failure in any of those requests ends the whole build.
        /// </summary>
        private readonly IService _classificationGroupService;        
        /// <summary>
        /// Helper whose SectionName1, SectionName2 and SectionName3 results fill each
        /// manifestation's Type. In every record below, the method chosen matches the Level value:
        /// Level = 1 goes with SectionName1(), Level = 2 with SectionName2() and Level = 3 with
        /// SectionName3(). Keep that pairing when adding a record.
        /// </summary>
        private readonly SectionName _sectionName;

        /// <summary>
        /// Stores the classification-group service and creates one SectionName helper. Both fields
        /// are assigned here and never replaced, so every later call to MoqAsync or NewMoqAsync on
        /// this instance uses the same two objects.
        /// </summary>
        internal FillJson(UMKBCoreAPI.Interfaces.IUmkbApiInterface UmkbCoreApiService, ELKLogger.Interfaces.IService ElkLoggerService, HttpStatus.Interfaces.IService HttpStatusService, IService ClassificationGroupService)
        {
            _classificationGroupService = ClassificationGroupService;
            _sectionName = new SectionName();
        }

        /// <summary>
        /// Recursively copies a tree of service-side classification items into the
        /// ClassificationGroupItem type that ManifestationDescriptionItem.ClassificationGroups
        /// holds. At every level it keeps Id and Name and rebuilds Children, and it keeps the order
        /// in which foreach visits the items. The input list and every nested Children list must be
        /// non-null: an empty list ends a branch, but foreach over null throws. Example:
        /// [A(Children=[B(Children=[])])] yields a new A whose Children holds a new B with an empty
        /// Children list.
        /// </summary>
        private List<ClassificationGroupItem> Analizator(List<ClassificationGroup.Models.Items.ClassificationGroupItem> classificationGroup)
        {
            // Creates a fresh list on every call, so each level of the returned tree is a new list
            // and no list from the service response is shared with the result.
            List<ClassificationGroupItem> result = new List<ClassificationGroupItem>();

            // Recursion depth equals the depth of the tree. Each nested Children list causes one
            // more Analizator call before the item that owns it is appended here.
            foreach(ClassificationGroup.Models.Items.ClassificationGroupItem item in classificationGroup)
            {
                // The object initializer runs the recursive call before Add, so an item's whole
                // subtree is copied before the item itself joins result. Only Id, Name and
                // Children are set on the new item; nothing else is taken from the source item.
                result.Add(new ClassificationGroupItem
                {
                    Id = item.Id,
                    Name = item.Name,
                    Children = Analizator(item.Children)
                });
            }

            // An empty input list returns an empty list, which is how leaf items end up with an
            // empty Children list rather than null.
            return result;
        }

        /// <summary>
        /// Fetches the classification tree for one manifestation and converts it with Analizator.
        /// Callers pass manifestationItem.Id.ToString(), so the first record in MoqAsync sends
        /// LibId = ["53560025"]. Exceptions from the service call are not caught here and pass up
        /// to the awaiting builder method.
        /// </summary>
        private async Task<List<ClassificationGroupItem>> ClassificationBuilder(string id)
        {
            // LibId takes a list, but each call sends exactly one id. As a result, one request is
            // made per manifestation rather than one combined request for all of them.
            ManifestationTreeResponse classificationGroup = await _classificationGroupService.ApiManifestationTreeAsync(new ManifestationTreeRequest { LibId = new List<string> { id } });

            // Protocol must be non-null for the foreach in Analizator. Its top-level items become
            // the top level of the manifestation's ClassificationGroups.
            return Analizator(classificationGroup.Protocol);
        }

        /// <summary>
        /// Builds the first map from five manifestation records, each with one allel, one mutation
        /// and one gene, then adds a Section whose five link entries mirror those records. Records
        /// are processed strictly one after another: each ClassificationBuilder call is awaited
        /// before the next record starts, so the total time is the sum of five service calls.
        /// geneticMap stays local until it is returned, so if any await throws, the caller receives
        /// the exception and no partly filled map.
        /// </summary>
        internal async Task<GeneticMap> MoqAsync()
        {
            // Manifestations, Allels, Mutations and Genes are written with Add below but are not
            // created here. GeneticMap's own construction must therefore provide these
            // collections.
            GeneticMap geneticMap = new GeneticMap();

            ManifestationItem manifestationItem = new ManifestationItem();
            AllelItem allelItem = new AllelItem();
            MutationItem mutationItem = new MutationItem();
            GenItem genItem = new GenItem();
            // These locals are reassigned with new objects for each record rather than mutated.
            // Items already added to the map keep their own values when the next record overwrites
            // the variables.
            List<ManifestationFactorRiskItem> manifestationFactorRisks = new List<ManifestationFactorRiskItem>();
            string ManifestationFullContent = "";
            string ManifestationSmallContent = "";
            // In MoqAsync this ends up as the empty string for all five records, because it is
            // assigned only once, before the first record.
            string ManifistationMechanism = "";

            // Long description for the first record. The value is captured into the
            // ManifestationDescriptionItem when that record is built, and the variable is
            // overwritten before each later record.
            ManifestationFullContent = "Это болезнь, вызванная недостаточным обеспечением сердца кислородом и питательными веществами, которое возникает из-за нарушения кровоснабжения сердечной мышцы по причине поражения коронарных артерий. Клинические проявления ИБС разнообразны: от острых проявлений в виде инфаркта или внезапной сердечной смерти до длительных хронических заболеваний – стенокардии(периодические загрудинные боли), постинфарктного кардиосклероза, хронической сердечной недостаточности.";

            ManifestationSmallContent = "ИБС — это полное или частичное нарушение кровоснабжения миокарда (сердечной мышцы)";

            ManifistationMechanism = "";

            // Allel of the first record. Its Id, along with the mutation Id 147 and the gene Id
            // 732 below, becomes a map key and reappears unchanged in the first link chain of
            // Section. An edit to any of these Ids must be made in both places.
            allelItem = new AllelItem
            {
                Id = 599839,
                Name = "A/A",
                Referenc = "A",
                Descryption = ""
            };

            mutationItem = new MutationItem
            {
                Id = 147,
                Name = "rs599839",
                Descryption = ""
            };

            genItem = new GenItem
            {
                Id = 732,
                Name = "PSRC1",
                Descryption = "Ген PSRC1 — мутация этого гена приводит к значи- тельному увеличению общего холестерина крови  и «плохого» холестерина."
            };

            // Each record gets a single risk entry. Allel, Gen and Mutation hold the Name strings
            // of the items just built, not their Ids, so this entry refers to them by name while
            // the Section links use Ids. The Chance of 0.7 is repeated as the Chance and every
            // Weight of the matching link chain.
            manifestationFactorRisks = new List<ManifestationFactorRiskItem>
            {
                new ManifestationFactorRiskItem
                {
                    // This is read only after the items above are assigned, so it picks up this
                    // record's names, "A/A", "rs599839" and "PSRC1". Moving the list above those
                    // assignments would copy the names of whatever the variables held before.
                    Allel = allelItem.Name,
                    Belok = "-",
                    Chance = 0.7,
                    Chromosoma = "-",
                    Gen = genItem.Name,
                    Mutation = mutationItem.Name
                }
            };

            // First manifestation, Level 1 paired with SectionName1(). ClassificationGroups starts
            // as an empty list so the AddRange that follows has a target. Id 53560025 is the key
            // for the map and also the Id of the first LinkManifestationItem.
            manifestationItem = new ManifestationItem
            {
                Id = 53560025,
                Type = _sectionName.SectionName1(),
                Level = 1,
                Name = "Ишемическая болезнь сердца",
                Description = new ManifestationDescriptionItem
                {
                    ClassificationGroups = new List<ClassificationGroupItem>(),
                    ManifestationFactorRisk = manifestationFactorRisks,
                    ManifestationFullContent = ManifestationFullContent,
                    ManifestationSmallContent = ManifestationSmallContent,
                    ManifistationMechanism = ManifistationMechanism
                }
            };

            // Awaits the service for this record before any of its items enter the map. The
            // converted tree is appended to the still-empty list, so ClassificationGroups ends up
            // exactly equal to the Analizator result for "53560025".
            manifestationItem.Description.ClassificationGroups.AddRange(await ClassificationBuilder(manifestationItem.Id.ToString()));
            // Registers the four items under their Ids. Within MoqAsync every record uses
            // manifestation, allel, mutation and gene Ids that differ from those of the other
            // records, so the five records add five entries to each collection.
            geneticMap.Manifestations.Add(manifestationItem.Id, manifestationItem);
            geneticMap.Allels.Add(allelItem.Id, allelItem);
            geneticMap.Mutations.Add(mutationItem.Id, mutationItem);
            geneticMap.Genes.Add(genItem.Id, genItem);

            // Second record; it begins by overwriting the shared text variables.
            // ManifistationMechanism is not reassigned, so this record also carries the empty
            // string.
            ManifestationFullContent = "Сочетание тикообразных подергиваний мышц лица, шеи и плечевого пояса, непроизвольных движений губ и языка с частым покашливанием и сплевыванием, копролалией; чаще обусловлен поражением полосатого тела, но может носить и функциональный характер; наблюдается, в основном, у детей";
            ManifestationSmallContent = "Синдром Туретта — заболевание, которое характери-зуется нарушением обмена дофамина и нарушением передачи нервного импульса в лобных долях головного мозга. Чаще всего заболевание развивается после 18 лет";

            // The second record's allel, mutation and gene Ids are 7868992, 417 and 1102. The
            // second link chain repeats exactly these values.
            allelItem = new AllelItem
            {
                Id = 7868992,
                Name = "A/A",
                Referenc = "A",
                Descryption = ""
            };

            mutationItem = new MutationItem
            {
                Id = 417,
                Name = "rs7868992",
                Descryption = ""
            };

            genItem = new GenItem
            {
                Id = 1102,
                Name = "COL27A1",
                Descryption = "Ген COL27A1 кодирует 27 тип коллагена, который в ос-новном находится в хрящевой ткани. Данный тип колла-гена также играет важную роль в процессе эмбрио-нального развития головного мозга и в формировании правильных контактов между нейронами."
            };

            // Chance 0.5. This matches the Chance and Weights of the second LinkManifestationItem.
            manifestationFactorRisks = new List<ManifestationFactorRiskItem>
            {
                new ManifestationFactorRiskItem
                {
                    Allel = allelItem.Name,
                    Belok = "-",
                    Chance = 0.5,
                    Chromosoma = "-",
                    Gen = genItem.Name,
                    Mutation = mutationItem.Name
                }
            };

            // Second Level 1 manifestation, again typed with SectionName1(). Its Id 393700025 is
            // what ClassificationBuilder receives, as the text "393700025".
            manifestationItem = new ManifestationItem
            {
                Id = 393700025,
                Type = _sectionName.SectionName1(),
                Level = 1,
                Name = "Синдром Жиля де ла Туретта",
                Description = new ManifestationDescriptionItem
                {
                    ClassificationGroups = new List<ClassificationGroupItem>(),
                    ManifestationFactorRisk = manifestationFactorRisks,
                    ManifestationFullContent = ManifestationFullContent,
                    ManifestationSmallContent = ManifestationSmallContent,
                    ManifistationMechanism = ManifistationMechanism
                }
            };            

            // Same order as the first record: the classification tree is fetched and appended
            // before anything from this record is added to the map.
            manifestationItem.Description.ClassificationGroups.AddRange(await ClassificationBuilder(manifestationItem.Id.ToString()));

            geneticMap.Manifestations.Add(manifestationItem.Id, manifestationItem);
            geneticMap.Allels.Add(allelItem.Id, allelItem);
            geneticMap.Mutations.Add(mutationItem.Id, mutationItem);
            geneticMap.Genes.Add(genItem.Id, genItem);

            // Third record. Its texts replace the previous ones, and the manifestation built below
            // is the only Level 2 entry in MoqAsync.
            ManifestationFullContent = "Состояние, характеризующееся неприятными ощущениями в нижних конечностях (и крайне редко в верхних), которые появляются в покое (чаще в вечернее и ночное время), вынуждают больного совершать облегчающие их движения и часто приводят к нарушению сна";
            ManifestationSmallContent = "Синдром беспокойных ног (СБН) является довольно распространенное состояния (2-10%)";

            // Allel 2300478, with mutation 445 and gene 165902 below. These three Ids form the
            // third link chain.
            allelItem = new AllelItem
            {
                Id = 2300478,
                Name = "G/G",
                Referenc = "G",
                Descryption = ""
            };

            mutationItem = new MutationItem
            {
                Id = 445,
                Name = "rs2300478",
                Descryption = ""
            };

            genItem = new GenItem
            {
                Id = 165902,
                Name = "MEIS1",
                Descryption = "Ген MEIS1 участвует в развитии некоторых структур центральной нервной системы, в том числе в развитии двигательных нейронов. При некоторых вариантах гена существует повышенный риск развития синдрома беспо-койных ног."
            };

            // Chance 0.8, the largest value in MoqAsync. It is copied into the third link chain.
            manifestationFactorRisks = new List<ManifestationFactorRiskItem>
            {
                new ManifestationFactorRiskItem
                {
                    Allel = allelItem.Name,
                    Belok = "-",
                    Chance = 0.8,
                    Chromosoma = "-",
                    Gen = genItem.Name,
                    Mutation = mutationItem.Name
                }
            };

            // Level 2 paired with SectionName2(), following the same Level-to-method rule as the
            // other records.
            manifestationItem = new ManifestationItem
            {
                Id = 436660025,
                Type = _sectionName.SectionName2(),
                Level = 2,
                Name = "Синдром беспокойных ног",
                Description = new ManifestationDescriptionItem
                {
                    ClassificationGroups = new List<ClassificationGroupItem>(),
                    ManifestationFactorRisk = manifestationFactorRisks,
                    ManifestationFullContent = ManifestationFullContent,
                    ManifestationSmallContent = ManifestationSmallContent,
                    ManifistationMechanism = ManifistationMechanism
                }
            };     

            // Third service request, sent for "436660025".
            manifestationItem.Description.ClassificationGroups.AddRange(await ClassificationBuilder(manifestationItem.Id.ToString()));

            geneticMap.Manifestations.Add(manifestationItem.Id, manifestationItem);
            geneticMap.Allels.Add(allelItem.Id, allelItem);
            geneticMap.Mutations.Add(mutationItem.Id, mutationItem);
            geneticMap.Genes.Add(genItem.Id, genItem);

            ManifestationFullContent = "Является хроническим аутоиммунным заболеванием, которое может поражать различные органы тела, особенно кожу, суставы, систему кроветворения, почки и центральную нервную систему. «Хронический» означает, что это заболевание может длиться в течение продолжительного времени. «Аутоиммунный» означает, что имеет место нарушение иммунной системы, которая вместо защиты организма от бактерий и вирусов атакует собственные ткани пациента. «Системная» означает, что заболевание влияет на многие органы тела. Слово «волчанка» происходит от латинского слова «lupus» (волк) и это относится к характерной, похожей по форме на бабочку сыпи на лице, которая похожа на белые отметины на морде волка. Слово «красный» что указывает на покраснение кожных высыпаний. СКВ распространена во всем мире. Заболевание чаще встречается у людей афро-американского, испанского, азиатского и индейского происхождения. В Европе частота СКВ около 1:2500 и примерно у 15% всех пациентов волчанка диагностируется до 18 лет. СКВ не заразна. Это аутоиммунное заболевание, когда иммунная система человека теряет способность отличать чужеродные вещества от собственных тканей и клеток. Иммунная система совершает ошибку и вырабатывает, наряду с другими веществами, аутоантитела, которые расценивают собственные нормальные клетки человека как чужеродные и атакуют их. Результатом является аутоиммунная реакция, которая вызывает воспаление определенных органов (суставов, почек, кожи и т.д.).\u00A0";
            ManifestationSmallContent = "Системная красная волчанка (СКВ) — это системное аутоиммунное заболевание, точные причины возникновения которого не установлены";

            // Allel 2004640, with mutation 342 and gene 1516 below. These are repeated in the
            // fourth link chain.
            allelItem = new AllelItem
            {
                Id = 2004640,
                Name = "T/T",
                Referenc = "T",
                Descryption = ""
            };

            mutationItem = new MutationItem
            {
                Id = 342,
                Name = "rs2004640",
                Descryption = ""
            };

            genItem = new GenItem
            {
                Id = 1516,
                Name = "IRF5",
                Descryption = "Ген IRF5 регулирует иммунный ответ."
            };

            // Chance 0.2, the smallest value in MoqAsync.
            manifestationFactorRisks = new List<ManifestationFactorRiskItem>
            {
                new ManifestationFactorRiskItem
                {
                    Allel = allelItem.Name,
                    Belok = "-",
                    Chance = 0.2,
                    Chromosoma = "-",
                    Gen = genItem.Name,
                    Mutation = mutationItem.Name
                }
            };

            // First Level 3 manifestation in this method, typed with SectionName3().
            manifestationItem = new ManifestationItem
            {
                Id = 71550025,
                Type = _sectionName.SectionName3(),
                Level = 3,
                Name = "Системная красная волчанка (СКВ)",
                Description = new ManifestationDescriptionItem
                {
                    ClassificationGroups = new List<ClassificationGroupItem>(),
                    ManifestationFactorRisk = manifestationFactorRisks,
                    ManifestationFullContent = ManifestationFullContent,
                    ManifestationSmallContent = ManifestationSmallContent,
                    ManifistationMechanism = ManifistationMechanism
                }
            };           

            // Fourth service request, sent for "71550025".
            manifestationItem.Description.ClassificationGroups.AddRange(await ClassificationBuilder(manifestationItem.Id.ToString()));

            geneticMap.Manifestations.Add(manifestationItem.Id, manifestationItem);
            geneticMap.Allels.Add(allelItem.Id, allelItem);
            geneticMap.Mutations.Add(mutationItem.Id, mutationItem);
            geneticMap.Genes.Add(genItem.Id, genItem);

            // Fifth and last record of MoqAsync. ManifistationMechanism still holds the empty
            // string from the start of the method.
            ManifestationFullContent = "Аутоимунное заболевание соединительной ткани, с характерным поражением кожи, сосудов, опорно-двигательного аппарата и внутренних органов (легкие, сердце, пищеварительный тракт, почки).";
            ManifestationSmallContent = "Системная склеродермия — это заболевание соединительной ткани, поражающее в основном кожу и кровеносные сосуды. Чаще им болеют женщины";

            // Allel 6918698, with mutation 343 and gene 11384 below. These make up the fifth link
            // chain.
            allelItem = new AllelItem
            {
                Id = 6918698,
                Name = "G/G",
                Referenc = "G",
                Descryption = ""
            };

            mutationItem = new MutationItem
            {
                Id = 343,
                Name = "rs6918698",
                Descryption = ""
            };

            genItem = new GenItem
            {
                Id = 11384,
                Name = "CCN2",
                Descryption = "Ген CCN2 отвечает за специализацию клеток соедини-тельной ткани — фибробластов."
            };

            // Chance 0.4, repeated as the fifth chain's Chance and Weights.
            manifestationFactorRisks = new List<ManifestationFactorRiskItem>
            {
                new ManifestationFactorRiskItem
                {
                    Allel = allelItem.Name,
                    Belok = "-",
                    Chance = 0.4,
                    Chromosoma = "-",
                    Gen = genItem.Name,
                    Mutation = mutationItem.Name
                }
            };

            // Id 436870025 is also used as a manifestation Id in NewMoqAsync. Each method fills
            // its own new GeneticMap, so the two entries never meet in one map.
            manifestationItem = new ManifestationItem
            {
                Id = 436870025,
                Type = _sectionName.SectionName3(),
                Level = 3,
                Name = "Системная склеродермия",
                Description = new ManifestationDescriptionItem
                {
                    ClassificationGroups = new List<ClassificationGroupItem>(),
                    ManifestationFactorRisk = manifestationFactorRisks,
                    ManifestationFullContent = ManifestationFullContent,
                    ManifestationSmallContent = ManifestationSmallContent,
                    ManifistationMechanism = ManifistationMechanism
                }
            };            

            // Fifth and last service request in MoqAsync.
            manifestationItem.Description.ClassificationGroups.AddRange(await ClassificationBuilder(manifestationItem.Id.ToString()));

            geneticMap.Manifestations.Add(manifestationItem.Id, manifestationItem);
            geneticMap.Allels.Add(allelItem.Id, allelItem);
            geneticMap.Mutations.Add(mutationItem.Id, mutationItem);
            geneticMap.Genes.Add(genItem.Id, genItem);

            // One LinkManifestationItem per record, listed in the order the records were built.
            // Each holds one allel link, which holds one mutation link, which holds one gene link.
            // Chance and every Weight in a chain equal that record's risk Chance, for example 0.7
            // throughout the first chain, and FieldNameId is 0 in all five.
            List<LinkManifestationItem> linkManifestations = new List<LinkManifestationItem>
            {
                new LinkManifestationItem
                {
                    // Must equal the first manifestation's Id. 53560025 matches the key added to
                    // geneticMap.Manifestations above.
                    Id = 53560025,
                    Chance = 0.7,
                    FieldNameId = 0,
                    LinkAllels = new List<LinkAllelItem>
                        {
                            new LinkAllelItem
                            {
                                // 599839 is the first record's allel Id. Nested below it are
                                // mutation 147 and gene 732, giving the path manifestation → allel
                                // → mutation → gene.
                                Id = 599839,
                                Weight = 0.7,
                                LinkMutations = new List<LinkMutationItem>
                                {
                                    new LinkMutationItem
                                    {
                                        // Mutation link for 147, the Id registered in
                                        // geneticMap.Mutations for the first record.
                                        Id = 147,
                                        Weight = 0.7,
                                        LinkGenes = new List<LinkGenItem>
                                        {
                                            new LinkGenItem
                                            {
                                                // Gene link for 732, the innermost level of the
                                                // chain. It has no further children.
                                                Id = 732,
                                                Weight = 0.7
                                            }
                                        }
                                    }
                                }
                            }
                        }
                },

                new LinkManifestationItem
                {
                    Id = 393700025,
                    Chance = 0.5,
                    FieldNameId = 0,
                    LinkAllels = new List<LinkAllelItem>
                        {
                            new LinkAllelItem
                            {
                                // Second chain: allel 7868992 → mutation 417 → gene 1102, all
                                // weighted 0.5, matching the second record.
                                Id = 7868992,
                                Weight = 0.5,
                                LinkMutations = new List<LinkMutationItem>
                                {
                                    new LinkMutationItem
                                    {
                                        Id = 417,
                                        Weight = 0.5,
                                        LinkGenes = new List<LinkGenItem>
                                        {
                                            new LinkGenItem
                                            {
                                                Id = 1102,
                                                Weight = 0.5
                                            }
                                        }
                                    }
                                }
                            }
                        }
                },

                new LinkManifestationItem
                {
                    Id = 436660025,
                    Chance = 0.8,
                    FieldNameId = 0,
                    LinkAllels = new List<LinkAllelItem>
                        {
                            new LinkAllelItem
                            {
                                // Third chain: allel 2300478 → mutation 445 → gene 165902, all
                                // weighted 0.8.
                                Id = 2300478,
                                Weight = 0.8,
                                LinkMutations = new List<LinkMutationItem>
                                {
                                    new LinkMutationItem
                                    {
                                        Id = 445,
                                        Weight = 0.8,
                                        LinkGenes = new List<LinkGenItem>
                                        {
                                            new LinkGenItem
                                            {
                                                Id = 165902,
                                                Weight = 0.8
                                            }
                                        }
                                    }
                                }
                            }
                        }
                },

                new LinkManifestationItem
                {
                    Id = 71550025,
                    Chance = 0.2,
                    FieldNameId = 0,
                    LinkAllels = new List<LinkAllelItem>
                        {
                            new LinkAllelItem
                            {
                                // Fourth chain: allel 2004640 → mutation 342 → gene 1516, all
                                // weighted 0.2.
                                Id = 2004640,
                                Weight = 0.2,
                                LinkMutations = new List<LinkMutationItem>
                                {
                                    new LinkMutationItem
                                    {
                                        Id = 342,
                                        Weight = 0.2,
                                        LinkGenes = new List<LinkGenItem>
                                        {
                                            new LinkGenItem
                                            {
                                                Id = 1516,
                                                Weight = 0.2
                                            }
                                        }
                                    }
                                }
                            }
                        }
                },

                new LinkManifestationItem
                {
                    Id = 436870025,
                    Chance = 0.4,
                    FieldNameId = 0,
                    LinkAllels = new List<LinkAllelItem>
                        {
                            new LinkAllelItem
                            {
                                // Fifth chain: allel 6918698 → mutation 343 → gene 11384, all
                                // weighted 0.4.
                                Id = 6918698,
                                Weight = 0.4,
                                LinkMutations = new List<LinkMutationItem>
                                {
                                    new LinkMutationItem
                                    {
                                        Id = 343,
                                        Weight = 0.4,
                                        LinkGenes = new List<LinkGenItem>
                                        {
                                            new LinkGenItem
                                            {
                                                Id = 11384,
                                                Weight = 0.4
                                            }
                                        }
                                    }
                                }
                            }
                        }
                }
            };

            // Section is assigned last, after every record is in the map. It refers to the list
            // just built, and its Name comes from the static _section.
            geneticMap.Section = new SectionItem
            {
                Name = _section,
                LinkManifestations = linkManifestations
            };

            // The caller receives the map only after all five awaits have completed.
            return geneticMap;
        }

        /// <summary>
        /// Follows the same pattern as MoqAsync, with ten records and ten link chains. The first
        /// record, Id 2000, never calls ClassificationBuilder, so its ClassificationGroups stays
        /// empty and the method makes nine service requests. Texts use "-" where there is no
        /// content, and ManifistationMechanism is set to "-" again for every record. As before, any
        /// failed await stops the method and the local map is never returned.
        /// </summary>
        internal async Task<GeneticMap> NewMoqAsync()
        {
            GeneticMap geneticMap = new GeneticMap();

            ManifestationItem manifestationItem = new ManifestationItem();
            AllelItem allelItem = new AllelItem();
            MutationItem mutationItem = new MutationItem();
            GenItem genItem = new GenItem();
            List<ManifestationFactorRiskItem> manifestationFactorRisks = new List<ManifestationFactorRiskItem>();
            string ManifestationFullContent = "";
            string ManifestationSmallContent = "";
            string ManifistationMechanism = "";

            // "-" stands in the full text for this record, as it does in several later ones.
            ManifestationFullContent = "-";

            ManifestationSmallContent = "Дилатационная кардиомиопатия";

            ManifistationMechanism = "-";

            // Allel 2001, with mutation 2002, gene 2003 and manifestation 2000. The first link
            // chain of this method repeats these four Ids.
            allelItem = new AllelItem
            {
                Id = 2001,
                Name = "T/T",
                Referenc = "T",
                Descryption = "-"
            };

            mutationItem = new MutationItem
            {
                Id = 2002,
                Name = "rs1561570",
                Descryption = "-"
            };

            genItem = new GenItem
            {
                Id = 2003,
                Name = "OPTN",
                Descryption = "-"
            };

            // Chance 0 for this record. The matching link chain also uses 0 for its Chance and for
            // every Weight.
            manifestationFactorRisks = new List<ManifestationFactorRiskItem>
            {
                new ManifestationFactorRiskItem
                {
                    Allel = allelItem.Name,
                    Belok = "-",
                    Chance = 0,
                    Chromosoma = "-",
                    Gen = genItem.Name,
                    Mutation = mutationItem.Name
                }
            };

            // Level 2 with SectionName2(), the only Level 2 record in NewMoqAsync.
            manifestationItem = new ManifestationItem
            {
                Id = 2000,
                Type = _sectionName.SectionName2(),
                Level = 2,
                Name = "Дилатационная кардиомиопатия",
                Description = new ManifestationDescriptionItem
                {
                    ClassificationGroups = new List<ClassificationGroupItem>(),
                    ManifestationFactorRisk = manifestationFactorRisks,
                    ManifestationFullContent = ManifestationFullContent,
                    ManifestationSmallContent = ManifestationSmallContent,
                    ManifistationMechanism = ManifistationMechanism
                }
            };

            // Registered directly after construction with no await before it. This record is added
            // without any service request, and its ClassificationGroups stays the empty list
            // created in its initializer.
            geneticMap.Manifestations.Add(manifestationItem.Id, manifestationItem);
            geneticMap.Allels.Add(allelItem.Id, allelItem);
            geneticMap.Mutations.Add(mutationItem.Id, mutationItem);
            geneticMap.Genes.Add(genItem.Id, genItem);

            // Second record. The first and second records share the mutation name "rs1561570" and
            // the gene name "OPTN" but use different Ids, 2002 and 1561570 for the mutation and
            // 2003 and 10133 for the gene. Because keys are Ids, each collection gets two separate
            // entries.
            ManifestationFullContent = "-";
            ManifestationSmallContent = "1) см. Остоз деформирующий; 2) см. Педжета рак соска молочной железы";

            ManifistationMechanism = "-";

            // Allel 220359, with mutation 1561570 and gene 10133 below. These are repeated in the
            // second link chain.
            allelItem = new AllelItem
            {
                Id = 220359,
                Name = "T/T",
                Referenc = "T",
                Descryption = "-"
            };

            mutationItem = new MutationItem
            {
                Id = 1561570,
                Name = "rs1561570",
                Descryption = "-"
            };

            genItem = new GenItem
            {
                Id = 10133,
                Name = "OPTN",
                Descryption = "-"
            };

            // Chance 0.65, the largest value in NewMoqAsync.
            manifestationFactorRisks = new List<ManifestationFactorRiskItem>
            {
                new ManifestationFactorRiskItem
                {
                    Allel = allelItem.Name,
                    Belok = "-",
                    Chance = 0.65,
                    Chromosoma = "-",
                    Gen = genItem.Name,
                    Mutation = mutationItem.Name
                }
            };

            // Level 3 with SectionName3(). ClassificationBuilder is awaited for "187400025".
            manifestationItem = new ManifestationItem
            {
                Id = 187400025,
                Type = _sectionName.SectionName3(),
                Level = 3,
                Name = "болезнь Педжета",
                Description = new ManifestationDescriptionItem
                {
                    ClassificationGroups = new List<ClassificationGroupItem>(),
                    ManifestationFactorRisk = manifestationFactorRisks,
                    ManifestationFullContent = ManifestationFullContent,
                    ManifestationSmallContent = ManifestationSmallContent,
                    ManifistationMechanism = ManifistationMechanism
                }
            };

            // First service request of NewMoqAsync.
            manifestationItem.Description.ClassificationGroups.AddRange(await ClassificationBuilder(manifestationItem.Id.ToString()));

            geneticMap.Manifestations.Add(manifestationItem.Id, manifestationItem);
            geneticMap.Allels.Add(allelItem.Id, allelItem);
            geneticMap.Mutations.Add(mutationItem.Id, mutationItem);
            geneticMap.Genes.Add(genItem.Id, genItem);

            // Third record. It reuses manifestation Id 436870025 and mutation name "rs6918698"
            // from MoqAsync, but with different allel, mutation and gene Ids. Each method builds
            // its own map, so the two sets never collide.
            ManifestationFullContent = "Это аутоимунное заболевание соединительной ткани, с характерным поражением кожи, сосудов, опорно-двигательного аппарата и внутренних органов (легкие, сердце, пищеварительный тракт, почки).";
            ManifestationSmallContent = "Системная склеродермия — это заболевание соединительной ткани, поражающее в основном кожу и кровеносные сосуды. Чаще им болеют женщины. Главная причина возникновения не выявлен.";

            ManifistationMechanism = "-";

            // Allel 262073, with mutation 6918698 and gene 312 below. These Ids form the third
            // chain.
            allelItem = new AllelItem
            {
                Id = 262073,
                Name = "G/G",
                Referenc = "G",
                Descryption = "-"
            };

            mutationItem = new MutationItem
            {
                Id = 6918698,
                Name = "rs6918698",
                Descryption = "-"
            };

            genItem = new GenItem
            {
                Id = 312,
                Name = "CCN2",
                Descryption = "-"
            };

            // Chance 0.6, copied into the third chain.
            manifestationFactorRisks = new List<ManifestationFactorRiskItem>
            {
                new ManifestationFactorRiskItem
                {
                    Allel = allelItem.Name,
                    Belok = "-",
                    Chance = 0.6,
                    Chromosoma = "-",
                    Gen = genItem.Name,
                    Mutation = mutationItem.Name
                }
            };

            manifestationItem = new ManifestationItem
            {
                Id = 436870025,
                Type = _sectionName.SectionName3(),
                Level = 3,
                Name = "системная склеродермия",
                Description = new ManifestationDescriptionItem
                {
                    ClassificationGroups = new List<ClassificationGroupItem>(),
                    ManifestationFactorRisk = manifestationFactorRisks,
                    ManifestationFullContent = ManifestationFullContent,
                    ManifestationSmallContent = ManifestationSmallContent,
                    ManifistationMechanism = ManifistationMechanism
                }
            };            

            // Second service request, sent for "436870025".
            manifestationItem.Description.ClassificationGroups.AddRange(await ClassificationBuilder(manifestationItem.Id.ToString()));

            geneticMap.Manifestations.Add(manifestationItem.Id, manifestationItem);
            geneticMap.Allels.Add(allelItem.Id, allelItem);
            geneticMap.Mutations.Add(mutationItem.Id, mutationItem);
            geneticMap.Genes.Add(genItem.Id, genItem);

            // Fourth record. It takes new texts while ManifistationMechanism is set back to "-".
            ManifestationFullContent = "хроническое рецидивирующее заболевание, характеризующееся избыточным накоплением жировой ткани в организме.";
            ManifestationSmallContent = "Ожирение — заболевание, которое сопровождается увеличением массы тела и сопутствующими нарушениями обмена веществ, в том числе эндокринными расстройствами.";

            ManifistationMechanism = "-";

            // Allel 292297, with mutation 9939609 and gene 79068 below. These are repeated in the
            // fourth chain.
            allelItem = new AllelItem
            {
                Id = 292297,
                Name = "T/T",
                Referenc = "T",
                Descryption = "-"
            };

            mutationItem = new MutationItem
            {
                Id = 9939609,
                Name = "rs9939609",
                Descryption = "-"
            };

            genItem = new GenItem
            {
                Id = 79068,
                Name = "FTO",
                Descryption = "-"
            };

            manifestationFactorRisks = new List<ManifestationFactorRiskItem>
            {
                new ManifestationFactorRiskItem
                {
                    // Chance 0.54 for this record and for its link chain.
                    Allel = allelItem.Name,
                    Belok = "-",
                    Chance = 0.54,
                    Chromosoma = "-",
                    Gen = genItem.Name,
                    Mutation = mutationItem.Name
                }
            };

            // Id 446660025, Level 3. The next await requests the tree for "446660025".
            manifestationItem = new ManifestationItem
            {
                Id = 446660025,
                Type = _sectionName.SectionName3(),
                Level = 3,
                Name = "ожирение",
                Description = new ManifestationDescriptionItem
                {
                    ClassificationGroups = new List<ClassificationGroupItem>(),
                    ManifestationFactorRisk = manifestationFactorRisks,
                    ManifestationFullContent = ManifestationFullContent,
                    ManifestationSmallContent = ManifestationSmallContent,
                    ManifistationMechanism = ManifistationMechanism
                }
            };            

            manifestationItem.Description.ClassificationGroups.AddRange(await ClassificationBuilder(manifestationItem.Id.ToString()));

            geneticMap.Manifestations.Add(manifestationItem.Id, manifestationItem);
            geneticMap.Allels.Add(allelItem.Id, allelItem);
            geneticMap.Mutations.Add(mutationItem.Id, mutationItem);
            geneticMap.Genes.Add(genItem.Id, genItem);

            // Fifth record; the full text is again "-".
            ManifestationFullContent = "-";
            ManifestationSmallContent = "Тардивная дискинезия — это двигательное расстройство, которое проявляется подергиванием мышц лица, шеи, языка и конечностей.";

            ManifistationMechanism = "-";

            // Allel 262245, with mutation 6977820 and gene 1804 below, at a chance of 0.58.
            allelItem = new AllelItem
            {
                Id = 262245,
                Name = "T/T",
                Referenc = "T",
                Descryption = "-"
            };

            mutationItem = new MutationItem
            {
                Id = 6977820,
                Name = "rs6977820",
                Descryption = "-"
            };

            genItem = new GenItem
            {
                Id = 1804,
                Name = "DPP6",
                Descryption = "-"
            };

            manifestationFactorRisks = new List<ManifestationFactorRiskItem>
            {
                new ManifestationFactorRiskItem
                {
                    Allel = allelItem.Name,
                    Belok = "-",
                    Chance = 0.58,
                    Chromosoma = "-",
                    Gen = genItem.Name,
                    Mutation = mutationItem.Name
                }
            };

            // Id 436830025, Level 3 with SectionName3().
            manifestationItem = new ManifestationItem
            {
                Id = 436830025,
                Type = _sectionName.SectionName3(),
                Level = 3,
                Name = "тардитивная дискинезия",
                Description = new ManifestationDescriptionItem
                {
                    ClassificationGroups = new List<ClassificationGroupItem>(),
                    ManifestationFactorRisk = manifestationFactorRisks,
                    ManifestationFullContent = ManifestationFullContent,
                    ManifestationSmallContent = ManifestationSmallContent,
                    ManifistationMechanism = ManifistationMechanism
                }
            };

            manifestationItem.Description.ClassificationGroups.AddRange(await ClassificationBuilder(manifestationItem.Id.ToString()));

            geneticMap.Manifestations.Add(manifestationItem.Id, manifestationItem);
            geneticMap.Allels.Add(allelItem.Id, allelItem);
            geneticMap.Mutations.Add(mutationItem.Id, mutationItem);
            geneticMap.Genes.Add(genItem.Id, genItem);

            // Sixth record.
            ManifestationFullContent = "тиреоидит аутоиммунной природы, клинически проявляющийся зобом и симптомами гипотиреоза";
            ManifestationSmallContent = "Тиреоидит Хашимото (аутоимунный тиреоидит) — это хроническое аутоиммунное воспалительное заболевание щитовидной железы, которое приводит к нарушению функции и снижению выработки гормонов щитовидной железы (трийодтиронин Т3 и четыре-йодтиронин Т4).";

            ManifistationMechanism = "-";

            // Allel 23488, with mutation 2476601 and gene 26191 below. These Ids form the sixth
            // chain, at 0.19.
            allelItem = new AllelItem
            {
                Id = 23488,
                Name = "G/G",
                Referenc = "A",
                Descryption = "-"
            };

            mutationItem = new MutationItem
            {
                Id = 2476601,
                Name = "rs2476601",
                Descryption = "-"
            };

            genItem = new GenItem
            {
                Id = 26191,
                Name = "PTPN22",
                Descryption = "-"
            };

            manifestationFactorRisks = new List<ManifestationFactorRiskItem>
            {
                new ManifestationFactorRiskItem
                {
                    Allel = allelItem.Name,
                    Belok = "-",
                    Chance = 0.19,
                    Chromosoma = "-",
                    Gen = genItem.Name,
                    Mutation = mutationItem.Name
                }
            };

            // Id 333650025, Level 3. Its classification tree is fetched before registration.
            manifestationItem = new ManifestationItem
            {
                Id = 333650025,
                Type = _sectionName.SectionName3(),
                Level = 3,
                Name = "тиреодит Хашимото",
                Description = new ManifestationDescriptionItem
                {
                    ClassificationGroups = new List<ClassificationGroupItem>(),
                    ManifestationFactorRisk = manifestationFactorRisks,
                    ManifestationFullContent = ManifestationFullContent,
                    ManifestationSmallContent = ManifestationSmallContent,
                    ManifistationMechanism = ManifistationMechanism
                }
            };

            manifestationItem.Description.ClassificationGroups.AddRange(await ClassificationBuilder(manifestationItem.Id.ToString()));

            geneticMap.Manifestations.Add(manifestationItem.Id, manifestationItem);
            geneticMap.Allels.Add(allelItem.Id, allelItem);
            geneticMap.Mutations.Add(mutationItem.Id, mutationItem);
            geneticMap.Genes.Add(genItem.Id, genItem);

            // Seventh record. Its chance of 0.19 equals the sixth record's; chances are not
            // required to be unique.
            ManifestationFullContent = "Это хроническое системное заболевание, являющееся следствием метаболических нарушений и / или влияния факторов внешней среды и проявляющееся образованием камней в верхних мочевых путях.";
            ManifestationSmallContent = "Мочекаменная болезнь характеризуется образованием различных по составу нерастворимых камней в органах мочевыделительной системы (почки, моче-точники, мочевой пузырь, уретра).";

            ManifistationMechanism = "-";

            // Allel 1041041, with mutation 759330 and gene 632 below. These are repeated in the
            // seventh chain.
            allelItem = new AllelItem
            {
                Id = 1041041,
                Name = "G/A",
                Referenc = "G",
                Descryption = "-"
            };

            mutationItem = new MutationItem
            {
                Id = 759330,
                Name = "rs759330",
                Descryption = "-"
            };

            genItem = new GenItem
            {
                Id = 632,
                Name = "BGLAP",
                Descryption = "-"
            };

            manifestationFactorRisks = new List<ManifestationFactorRiskItem>
            {
                new ManifestationFactorRiskItem
                {
                    Allel = allelItem.Name,
                    Belok = "-",
                    Chance = 0.19,
                    Chromosoma = "-",
                    Gen = genItem.Name,
                    Mutation = mutationItem.Name
                }
            };

            // Id 77210025, Level 3.
            manifestationItem = new ManifestationItem
            {
                Id = 77210025,
                Type = _sectionName.SectionName3(),
                Level = 3,
                Name = "мочекаменная болезнь",
                Description = new ManifestationDescriptionItem
                {
                    ClassificationGroups = new List<ClassificationGroupItem>(),
                    ManifestationFactorRisk = manifestationFactorRisks,
                    ManifestationFullContent = ManifestationFullContent,
                    ManifestationSmallContent = ManifestationSmallContent,
                    ManifistationMechanism = ManifistationMechanism
                }
            };

            manifestationItem.Description.ClassificationGroups.AddRange(await ClassificationBuilder(manifestationItem.Id.ToString()));

            geneticMap.Manifestations.Add(manifestationItem.Id, manifestationItem);
            geneticMap.Allels.Add(allelItem.Id, allelItem);
            geneticMap.Mutations.Add(mutationItem.Id, mutationItem);
            geneticMap.Genes.Add(genItem.Id, genItem);

            // Eighth record.
            ManifestationFullContent = "Это болезнь из группы коллагенозов, характеризующаяся преимущественным поражением суставно-связочного аппарата позвоночника (часто и конечностей), а также вовлечением в процесс внутренних органов (сердце, аорта, почки). Имеет склонность к хроническому прогрессирующему течению с развитием анкилозов.";
            ManifestationSmallContent = "Анкилозирующий спондилит — это редкое систем-ное хроническое заболевание суставов (преимущественно позвоночника), сопровождающееся ограничением их подвижности.";

            ManifistationMechanism = "-";

            // Allel 233449, with mutation 27044 and gene 51752 below, at a chance of 0.18.
            allelItem = new AllelItem
            {
                Id = 233449,
                Name = "G/C",
                Referenc = "G",
                Descryption = "-"
            };

            mutationItem = new MutationItem
            {
                Id = 27044,
                Name = "rs27044",
                Descryption = "-"
            };

            genItem = new GenItem
            {
                Id = 51752,
                Name = "ERAP1",
                Descryption = "-"
            };

            manifestationFactorRisks = new List<ManifestationFactorRiskItem>
            {
                new ManifestationFactorRiskItem
                {
                    Allel = allelItem.Name,
                    Belok = "-",
                    Chance = 0.18,
                    Chromosoma = "-",
                    Gen = genItem.Name,
                    Mutation = mutationItem.Name
                }
            };

            // Id 333410025, Level 3.
            manifestationItem = new ManifestationItem
            {
                Id = 333410025,
                Type = _sectionName.SectionName3(),
                Level = 3,
                Name = "болезнь Бехтерева",
                Description = new ManifestationDescriptionItem
                {
                    ClassificationGroups = new List<ClassificationGroupItem>(),
                    ManifestationFactorRisk = manifestationFactorRisks,
                    ManifestationFullContent = ManifestationFullContent,
                    ManifestationSmallContent = ManifestationSmallContent,
                    ManifistationMechanism = ManifistationMechanism
                }
            };

            manifestationItem.Description.ClassificationGroups.AddRange(await ClassificationBuilder(manifestationItem.Id.ToString()));

            geneticMap.Manifestations.Add(manifestationItem.Id, manifestationItem);
            geneticMap.Allels.Add(allelItem.Id, allelItem);
            geneticMap.Mutations.Add(mutationItem.Id, mutationItem);
            geneticMap.Genes.Add(genItem.Id, genItem);

            // Ninth record.
            ManifestationFullContent = "заболевание, характеризующееся IgE-опосредованным воспалением слизистой оболочки полости носа (которое развивается под действием аллергенов) и наличием ежедневно проявляющихся в течение часа и более хотя бы двух из следующих симптомов: заложенность (обструкция) носа, выделения из носа (ринорея), чихание, зуд в полости носа";
            ManifestationSmallContent = "Воспалительное заболевание верхних дыхательных путей, которое сопровождается слезотечением, обильными слизистыми выделениями из носа и чиханием.";

            ManifistationMechanism = "-";

            // Allel 1116817, with mutation 20541 and gene 3596 below. Its chance of 0.18 is the
            // same as the eighth record's.
            allelItem = new AllelItem
            {
                Id = 1116817,
                Name = "A/G",
                Referenc = "G",
                Descryption = "-"
            };

            mutationItem = new MutationItem
            {
                Id = 20541,
                Name = "rs20541",
                Descryption = "-"
            };

            genItem = new GenItem
            {
                Id = 3596,
                Name = "IL13",
                Descryption = "-"
            };

            manifestationFactorRisks = new List<ManifestationFactorRiskItem>

            {
                new ManifestationFactorRiskItem
                {
                    Allel = allelItem.Name,
                    Belok = "-",
                    Chance = 0.18,
                    Chromosoma = "-",
                    Gen = genItem.Name,
                    Mutation = mutationItem.Name
                }
            };

            // Id 365840025, Level 3.
            manifestationItem = new ManifestationItem
            {
                Id = 365840025,
                Type = _sectionName.SectionName3(),
                Level = 3,
                Name = "аллергический ринит",
                Description = new ManifestationDescriptionItem
                {
                    ClassificationGroups = new List<ClassificationGroupItem>(),
                    ManifestationFactorRisk = manifestationFactorRisks,
                    ManifestationFullContent = ManifestationFullContent,
                    ManifestationSmallContent = ManifestationSmallContent,
                    ManifistationMechanism = ManifistationMechanism
                }
            };            

            manifestationItem.Description.ClassificationGroups.AddRange(await ClassificationBuilder(manifestationItem.Id.ToString()));

            geneticMap.Manifestations.Add(manifestationItem.Id, manifestationItem);
            geneticMap.Allels.Add(allelItem.Id, allelItem);
            geneticMap.Mutations.Add(mutationItem.Id, mutationItem);
            geneticMap.Genes.Add(genItem.Id, genItem);

            // Tenth and last record.
            ManifestationFullContent = "Это хроническое воспалительное аутоиммунное заболевание, основным проявлением которого является одновременное пораже ние нескольких, чаще мелких, суставов.";
            ManifestationSmallContent = "Ревматоидный артрит — это хроническое воспалительное аутоиммунное заболевание, основным проявлением которого является одновременное поражение нескольких, чаще мелких, суставов. Распространенность во всем мире составляет примерно 0,5-1 % населения.";

            ManifistationMechanism = "-";

            // Allel 25760, with mutation 1678542 and gene 3798 below, at a chance of 0.16, the
            // smallest non-zero value in this method.
            allelItem = new AllelItem
            {
                Id = 25760,
                Name = "C/G",
                Referenc = "C",
                Descryption = "-"
            };

            mutationItem = new MutationItem
            {
                Id = 1678542,
                Name = "rs1678542",
                Descryption = "-"
            };

            genItem = new GenItem
            {
                Id = 3798,
                Name = "KIF5A",
                Descryption = "-"
            };

            manifestationFactorRisks = new List<ManifestationFactorRiskItem>
            {
                new ManifestationFactorRiskItem
                {
                    Allel = allelItem.Name,
                    Belok = "-",
                    Chance = 0.16,
                    Chromosoma = "-",
                    Gen = genItem.Name,
                    Mutation = mutationItem.Name
                }
            };

            // Id 330620025, Level 3.
            manifestationItem = new ManifestationItem
            {
                Id = 330620025,
                Type = _sectionName.SectionName3(),
                Level = 3,
                Name = "ревматоидный артрит",
                Description = new ManifestationDescriptionItem
                {
                    ClassificationGroups = new List<ClassificationGroupItem>(),
                    ManifestationFactorRisk = manifestationFactorRisks,
                    ManifestationFullContent = ManifestationFullContent,
                    ManifestationSmallContent = ManifestationSmallContent,
                    ManifistationMechanism = ManifistationMechanism
                }
            };            

            // Ninth and last service request of NewMoqAsync.
            manifestationItem.Description.ClassificationGroups.AddRange(await ClassificationBuilder(manifestationItem.Id.ToString()));

            geneticMap.Manifestations.Add(manifestationItem.Id, manifestationItem);
            geneticMap.Allels.Add(allelItem.Id, allelItem);
            geneticMap.Mutations.Add(mutationItem.Id, mutationItem);
            geneticMap.Genes.Add(genItem.Id, genItem);

            // Ten link chains in the same order as the records, with the same one-allel,
            // one-mutation, one-gene shape as in MoqAsync. Each chain's Chance and Weights equal
            // its record's risk Chance, for example 0.65 throughout the chain for 187400025, and
            // FieldNameId is 0 throughout.
            List<LinkManifestationItem> linkManifestations = new List<LinkManifestationItem>
            {
                new LinkManifestationItem
                {
                    // Chain for manifestation 2000, with zero chance and zero weights. Its nested
                    // Ids, 2001, 2002 and 2003, match the first record.
                    Id = 2000,
                    Chance = 0,
                    FieldNameId = 0,
                    LinkAllels = new List<LinkAllelItem>
                    {
                        new LinkAllelItem
                        {
                            // Allel link 2001. It has the same zero Weight as its parent chain.
                            Id = 2001,
                            Weight = 0,
                            LinkMutations = new List<LinkMutationItem>
                            {
                                new LinkMutationItem
                                {
                                    Id = 2002,
                                    Weight = 0,
                                    LinkGenes = new List<LinkGenItem>
                                    {
                                        new LinkGenItem
                                        {
                                            Id = 2003,
                                            Weight = 0
                                        }
                                    }
                                }
                            }
                        }
                    }
                },

                new LinkManifestationItem
                {
                    Id = 187400025,
                    Chance = 0.65,
                    FieldNameId = 0,
                    LinkAllels = new List<LinkAllelItem>
                    {
                        new LinkAllelItem
                        {
                            // Second chain: allel 220359 → mutation 1561570 → gene 10133, all at
                            // 0.65.
                            Id = 220359,
                            Weight = 0.65,
                            LinkMutations = new List<LinkMutationItem>
                            {
                                new LinkMutationItem
                                {
                                    Id = 1561570,
                                    Weight = 0.65,
                                    LinkGenes = new List<LinkGenItem>
                                    {
                                        new LinkGenItem
                                        {
                                            Id = 10133,
                                            Weight = 0.65
                                        }
                                    }
                                }
                            }
                        }
                    }
                },

                new LinkManifestationItem
                {
                    Id = 436870025,
                    Chance = 0.6,
                    FieldNameId = 0,
                    LinkAllels = new List<LinkAllelItem>
                    {
                        new LinkAllelItem
                        {
                            // Third chain: allel 262073 → mutation 6918698 → gene 312, all at 0.6.
                            Id = 262073,
                            Weight = 0.6,
                            LinkMutations = new List<LinkMutationItem>
                            {
                                new LinkMutationItem
                                {
                                    Id = 6918698,
                                    Weight = 0.6,
                                    LinkGenes = new List<LinkGenItem>
                                    {
                                        new LinkGenItem
                                        {
                                            Id = 312,
                                            Weight = 0.6
                                        }
                                    }
                                }
                            }
                        }
                    }
                },

                new LinkManifestationItem
                {
                    Id = 446660025,
                    Chance = 0.54,
                    FieldNameId = 0,
                    LinkAllels = new List<LinkAllelItem>
                    {
                        new LinkAllelItem
                        {
                            // Fourth chain: allel 292297 → mutation 9939609 → gene 79068, all at
                            // 0.54.
                            Id = 292297,
                            Weight = 0.54,
                            LinkMutations = new List<LinkMutationItem>
                            {
                                new LinkMutationItem
                                {
                                    Id = 9939609,
                                    Weight = 0.54,
                                    LinkGenes = new List<LinkGenItem>
                                    {
                                        new LinkGenItem
                                        {
                                            Id = 79068,
                                            Weight = 0.54
                                        }
                                    }
                                }
                            }
                        }
                    }
                },

                new LinkManifestationItem
                {
                    Id = 436830025,
                    Chance = 0.58,
                    FieldNameId = 0,
                    LinkAllels = new List<LinkAllelItem>
                    {
                        new LinkAllelItem
                        {
                            // Fifth chain: allel 262245 → mutation 6977820 → gene 1804, all at
                            // 0.58.
                            Id = 262245,
                            Weight = 0.58,
                            LinkMutations = new List<LinkMutationItem>
                            {
                                new LinkMutationItem
                                {
                                    Id = 6977820,
                                    Weight = 0.58,
                                    LinkGenes = new List<LinkGenItem>
                                    {
                                        new LinkGenItem
                                        {
                                            Id = 1804,
                                            Weight = 0.58
                                        }
                                    }
                                }
                            }
                        }
                    }
                },

                new LinkManifestationItem
                {
                    Id = 333650025,
                    Chance = 0.19,
                    FieldNameId = 0,
                    LinkAllels = new List<LinkAllelItem>
                    {
                        new LinkAllelItem
                        {
                            // Sixth chain: allel 23488 → mutation 2476601 → gene 26191, all at
                            // 0.19.
                            Id = 23488,
                            Weight = 0.19,
                            LinkMutations = new List<LinkMutationItem>
                            {
                                new LinkMutationItem
                                {
                                    Id = 2476601,
                                    Weight = 0.19,
                                    LinkGenes = new List<LinkGenItem>
                                    {
                                        new LinkGenItem
                                        {
                                            Id = 26191,
                                            Weight = 0.19
                                        }
                                    }
                                }
                            }
                        }
                    }
                },

                new LinkManifestationItem
                {
                    Id = 77210025,
                    Chance = 0.19,
                    FieldNameId = 0,
                    LinkAllels = new List<LinkAllelItem>
                    {
                        new LinkAllelItem
                        {
                            // Seventh chain: allel 1041041 → mutation 759330 → gene 632, all at
                            // 0.19.
                            Id = 1041041,
                            Weight = 0.19,
                            LinkMutations = new List<LinkMutationItem>
                            {
                                new LinkMutationItem
                                {
                                    Id = 759330,
                                    Weight = 0.19,
                                    LinkGenes = new List<LinkGenItem>
                                    {
                                        new LinkGenItem
                                        {
                                            Id = 632,
                                            Weight = 0.19
                                        }
                                    }
                                }
                            }
                        }
                    }
                },

                new LinkManifestationItem
                {
                    Id = 333410025,
                    Chance = 0.18,
                    FieldNameId = 0,
                    LinkAllels = new List<LinkAllelItem>
                    {
                        new LinkAllelItem
                        {
                            // Eighth chain: allel 233449 → mutation 27044 → gene 51752, all at
                            // 0.18.
                            Id = 233449,
                            Weight = 0.18,
                            LinkMutations = new List<LinkMutationItem>
                            {
                                new LinkMutationItem
                                {
                                    Id = 27044,
                                    Weight = 0.18,
                                    LinkGenes = new List<LinkGenItem>
                                    {
                                        new LinkGenItem
                                        {
                                            Id = 51752,
                                            Weight = 0.18
                                        }
                                    }
                                }
                            }
                        }
                    }
                },

                new LinkManifestationItem
                {
                    Id = 365840025,
                    Chance = 0.18,
                    FieldNameId = 0,
                    LinkAllels = new List<LinkAllelItem>
                    {
                        new LinkAllelItem
                        {
                            // Ninth chain: allel 1116817 → mutation 20541 → gene 3596, all at
                            // 0.18.
                            Id = 1116817,
                            Weight = 0.18,
                            LinkMutations = new List<LinkMutationItem>
                            {
                                new LinkMutationItem
                                {
                                    Id = 20541,
                                    Weight = 0.18,
                                    LinkGenes = new List<LinkGenItem>
                                    {
                                        new LinkGenItem
                                        {
                                            Id = 3596,
                                            Weight = 0.18
                                        }
                                    }
                                }
                            }
                        }
                    }
                },

                new LinkManifestationItem
                {
                    Id = 330620025,
                    Chance = 0.16,
                    FieldNameId = 0,
                    LinkAllels = new List<LinkAllelItem>
                    {
                        new LinkAllelItem
                        {
                            // Tenth chain: allel 25760 → mutation 1678542 → gene 3798, all at
                            // 0.16.
                            Id = 25760,
                            Weight = 0.16,
                            LinkMutations = new List<LinkMutationItem>
                            {
                                new LinkMutationItem
                                {
                                    Id = 1678542,
                                    Weight = 0.16,
                                    LinkGenes = new List<LinkGenItem>
                                    {
                                        new LinkGenItem
                                        {
                                            Id = 3798,
                                            Weight = 0.16
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            };

            // As in MoqAsync, Section is set only after all ten records are registered, and it
            // refers to the list of ten chains built above.
            geneticMap.Section = new SectionItem
            {
                Name = _section,
                LinkManifestations = linkManifestations
            };

            // Returned only after the nine awaited classification requests have completed.
            return geneticMap;
        }
    }
}
