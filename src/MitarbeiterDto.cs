/*
 * Holds an employee record: personal data, an address and lists of related records such as
 * Mandanten assignments, Stufen and communication entries. The static constructor registers the
 * entity name, and Typ and EntitaetsId identify the record to the AgentaDto base. GetQuickInfo
 * builds a short summary with three parts: a header from the full name, a line with Nummer and a
 * preferred contact, and a line naming the current Mandant and Stufe. Each of these is picked by
 * whether its period contains the current time.
 */
using BJ.Chronos;
using BJ.Collections;
using BJ5.Types;
using Alnolin.Agenta.Shared;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Alnolin.Agenta
{
    public partial class MitarbeiterDto : AgentaDto, IPerson
    {
        /// <summary>
        /// Runs once before the type is first used, so "Mitarbeiter" is passed to
        /// EntityNames.Overwrite for EntityTypes.Mitarbeiter before any instance exists.
        /// </summary>
        static MitarbeiterDto()
        {
            EntityNames.Overwrite(EntityTypes.Mitarbeiter, "Mitarbeiter");
        }

        public override EntityTypes Typ => EntityTypes.Mitarbeiter;
        public override decimal EntitaetsId => Id;

        /// <summary>
        /// Keine is the only member of Berechtigungen and has the value 0, so a new instance starts
        /// with Keine.
        /// </summary>
        public Berechtigungen Berechtigung { get; set; }

        public decimal Id { get; set; }
        public string Nummer { get; set; }
        public string Titel { get; set; }
        public string Vorname { get; set; }
        public string Name { get; set; }
        public char Geschlecht { get; set; }
        public DateTime Geburtsdatum { get; set; }
        public string Geburtsort { get; set; }
        public string Beruf { get; set; }
        public DateTime TeatigSeit { get; set; }
        public string DatevNr { get; set; }
        public decimal VSHBeitrag { get; set; }
        public decimal VSHHoehe { get; set; }
        public string Zusatz { get; set; }
        public string Bemerkung { get; set; }
        public Adresse Adresse { get; set; }
        public List<Kommunikation> Kommunikation { get; set; }
        public List<BankDto> Konten { get; set; }
        public List<MitarbeiterMandantenDto> Mandanten { get; set; }
        public List<StufenDto> Stufen { get; set; }
        public List<BueroDetDto> Bueros { get; set; }
        public List<DirektvertragsDto> Direktvertraege { get; set; }
        public List<FehlzeitenDto> Fehlzeiten { get; set; }
        public List<KleinunternehmerDto> Kleinunternehmer { get; set; }
        public List<RegisterDto> Register { get; set; }
        public List<VorgesetztenDto> Vorgesetzte { get; set; }
        public List<ZufuehrerDto> Zufuehrer { get; set; }
        public List<ZusatzDto> Zusaetze { get; set; }

        /// <summary>
        /// Mitarbeiter
        /// </summary>
        public static MitarbeiterDto Fake => new()
        {
            Adresse = Shared.Adresse.Fake,
            Bemerkung = "Beispielbemerkung",
            Beruf = "Beispielberuf",
            Bueros = new() { BueroDetDto.Fake, BueroDetDto.Fake },
            DatevNr = Fakes.Nummer(5),
            Direktvertraege = new() { DirektvertragsDto.Fake, DirektvertragsDto.Fake },
            Fehlzeiten = new() { FehlzeitenDto.Fake, FehlzeitenDto.Fake },
            Geburtsdatum = DateTime.Now,
            Geburtsort = "Beipielort",
            Geschlecht = 'M',
            Id = Fakes.Id(5),
            Kleinunternehmer = new() { KleinunternehmerDto.Fake, KleinunternehmerDto.Fake },
            Kommunikation = new() { Shared.Kommunikation.Fake, Shared.Kommunikation.Fake },
            Konten = new() { Shared.BankDto.Fake, Shared.BankDto.Fake },
            Mandanten = new() { MitarbeiterMandantenDto.Fake, MitarbeiterMandantenDto.Fake },
            Name = "Mustermann",
            Nummer = Fakes.Nummer(5),
            Register = new() { RegisterDto.Fake, RegisterDto.Fake, RegisterDto.Fake },
            Stufen = new() { StufenDto.Fake, StufenDto.Fake, StufenDto.Fake },
            TeatigSeit = DateTime.Now,
            Titel = "King",
            Vorgesetzte = new() { VorgesetztenDto.Fake, VorgesetztenDto.Fake, VorgesetztenDto.Fake },
            Vorname = "Max",
            VSHBeitrag = 123,
            VSHHoehe = 12_345_678,
            Zufuehrer = new() { ZufuehrerDto.Fake, ZufuehrerDto.Fake },
            Zusaetze = new() { ZusatzDto.Fake, ZusatzDto.Fake },
            Zusatz = "Beispielzusatz",
        };

        /// <summary>
        /// Passes the prefix "MIT" with Id, Name and Nummer to the base helper MakeKz, which
        /// decides the format.
        /// </summary>
        public override string GetKz() => MakeKz("MIT", Id, Name, Nummer);
        public override string NeuName => "Neuer Mitarbeiter";

        protected internal override QuickInfo GetQuickInfo() {          
            // Returns "ohne Mandant" for a null or empty list, and "Ausgeschieden" when no
            // assignment's Eintritt–Austritt period contains now. Otherwise it returns the
            // MandantName of the current assignment with the latest Eintritt, or "No Name Mandant"
            // if that name is null.
            string GetMandantenText() {
                if (Mandanten == null || !Mandanten.Any())
                    return "ohne Mandant";
                if (!Mandanten.Any(x => new Zeitraum(x.Eintritt, x.Austritt, true).Contains(DateTime.Now)))
                    return "Ausgeschieden";
                return Mandanten
                    .Where(x => new Zeitraum(x.Eintritt, x.Austritt, true).Contains(DateTime.Now))
                    .OrderBy(x => x.Eintritt)
                    .Last().MandantName ?? "No Name Mandant";
            }

            string GetStufenText() {
                // Without a current Mandant the result is null, which leaves the Stufe out of the
                // second summary line. This repeats the period check from GetMandantenText.
                if (Mandanten == null || !Mandanten.Any(x => new Zeitraum(x.Eintritt, x.Austritt, true).Contains(DateTime.Now)))
                    return null;

                // A null list, or no Stufe whose Beginn–Ende period contains now, yields "ohne
                // Stufe". Otherwise the current Stufe with the latest Beginn supplies its
                // Bezeichnung.
                if (Stufen == null || !Stufen.Any(x => new Zeitraum(x.Beginn, x.Ende, true).Contains(DateTime.Now)))
                    return "ohne Stufe";

                return Stufen
                    .Where(x => new Zeitraum(x.Beginn, x.Ende, true).Contains(DateTime.Now))
                    .OrderBy(x => x.Beginn)
                    .Last().Bezeichnung;
            }

            string GetTelText() {
                if (Kommunikation == null || !Kommunikation.Any())
                    return null;

                string[] artenstringpreferenced = "Handy geschäftlich,Handy gemeinschaftlich,Telefon geschäftlich,Telefon gemeinschaftlich,Handy privat,Telefon privat,E-Mail geschäftlich,E-Mail gemeinschaftlich,E-Mail privat".Split(',');
                foreach (string Art in artenstringpreferenced) {
                    // Kinds are tried in list order, and only the first entry of each Art is
                    // examined; a blank Nummer moves on to the next Art. For example, a blank
                    // "Handy geschäftlich" entry and a filled "Telefon privat" entry yield the
                    // Telefon privat number. Kinds not in the list are never returned.
                    Kommunikation k = Kommunikation.FirstOrDefault(k => k.Art == Art);
                    if (k != null && !string.IsNullOrWhiteSpace(k.Nummer))
                        return k.Nummer;
                }
                return null;
            }

            var qi = new QuickInfo(this.Vollername());
            var mandantenText = GetMandantenText();
            var stufenText = GetStufenText();
            var telText = GetTelText();

            // Nummer "00123" with a contact "X" gives "Nr. 00123, X"; without a contact the line
            // is only "Nr. 00123".
            qi.AddZeile(telText != null ? $"Nr. {Nummer}, {telText}" : $"Nr. {Nummer}");
            // A null Stufe text leaves the Mandant text alone, as in "Ausgeschieden". A current
            // Mandant "A" without a Stufe gives "A, ohne Stufe".
            qi.AddZeile($"{mandantenText}{(stufenText == null ? "" : $", {stufenText}")}");
            return qi;
        }
    }

    /// <summary>
    /// Rechte eines Mitarbeiters.
    /// </summary>
    public enum Berechtigungen
    {
        Keine,
    }
}
