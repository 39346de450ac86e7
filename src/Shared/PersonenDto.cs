/*
 * Holds person data in two shapes. PersonenDto is a full AgentaDto entity with contact, bank, risk
 * and status fields. PersonenLookupDto is a lighter record that pairs a person with a customer id
 * and number. PersonenDto builds its key from Id, with Name or Art as a fallback. Its GetQuickInfo
 * uses the full name, a preferred contact and a deceased marker taken from Sterbedatum.
 */
using BJ.Collections;
using BJ5.Types;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Alnolin.Agenta.Shared
{
    /// <summary>
    /// Person
    /// </summary>
    public partial class PersonenDto : AgentaDto, IPerson
    {
        static PersonenDto() 
        {
            // Runs before the type is first used, so "Person" is registered for EntityTypes.Person
            // ahead of any instance.
            EntityNames.Overwrite(EntityTypes.Person, "Person");
        }

        public override EntityTypes Typ => EntityTypes.Person;
        public override decimal EntitaetsId => Id;

        public decimal Id { get; set; }
        public string Name { get; set; }
        public string Vorname { get; set; }
        public DateTime Geburtsdatum { get; set; }
        public string Geburtsname { get; set; }
        public string Geburtsort { get; set; }
        public List<Kommunikation> Kommunikation { get; set; }
        public List<BankDto> Konten { get; set; }
        public Risiken Risiken { get; set; }
        public string Sozialversicherungsnummer { get; set; }
        public decimal Rabattverein { get; set; }
        public Personenarten Art { get; set; }
        public DateTime? Sterbedatum { get; set; }
        public Geschlecht Geschlecht { get; set; }

        /// <summary>
        /// Ermittelter Name mt Vorname + Name
        /// </summary>
        public string Vollername => (Vorname + ' ' + Name).Trim();

        /// <summary>
        /// Person
        /// </summary>
        public static PersonenDto Fake => new()
        {
            Geburtsdatum = DateTime.Now,
            Geburtsname = Fakes.Nachname,
            Geburtsort = Fakes.Ort,
            Id = Fakes.Id(7),
            Name = Fakes.Nachname,
            Vorname = Fakes.Vorname,
            Kommunikation = new() { Shared.Kommunikation.Fake, Shared.Kommunikation.Fake },
            Konten = new() { BankDto.Fake, BankDto.Fake },
            Risiken = Alnolin.Agenta.Shared.Risiken.Fake,
            Sozialversicherungsnummer = Fakes.Nummer(10),
            Rabattverein = 1
        };

        /// <summary>
        /// Id 42 with Name "Muster" gives "PER_42_Muster"; with a null Name the Art enum name is
        /// used instead. The "#" format prints no digits for zero, so an Id of 0 leaves the middle
        /// part empty.
        /// </summary>
        public override string GetKz() => $"PER_{Id:#}_{Name ?? Art.ToString()}";
        public override string NeuName => "Neue Person";

        protected internal override QuickInfo GetQuickInfo() {
            string GetTelText() {
                if (Kommunikation == null || !Kommunikation.Any())
                    return null;

                // Uses the same preference order as the employee summary. Only the first entry per
                // Art is checked, a blank Nummer moves on to the next Art, and no match returns
                // null.
                string[] artenstringpreferenced = "Handy geschäftlich,Handy gemeinschaftlich,Telefon geschäftlich,Telefon gemeinschaftlich,Handy privat,Telefon privat,E-Mail geschäftlich,E-Mail gemeinschaftlich,E-Mail privat".Split(',');
                foreach (string Art in artenstringpreferenced) {
                    Kommunikation k = Kommunikation.FirstOrDefault(k => k.Art == Art);
                    if (k != null && !string.IsNullOrWhiteSpace(k.Nummer))
                        return k.Nummer;
                }
                return null;
            }

            var qi = new QuickInfo(Vollername);
            qi.AddZeile(GetTelText());
            // The second line is empty unless Sterbedatum holds a value, in which case it reads
            // "Verstorben".
            qi.AddZeile(Sterbedatum == null ? string.Empty : "Verstorben");
            return qi;
        }
    }

    /// <summary>
    /// Lookup Person
    /// </summary>
    public partial class PersonenLookupDto : IPerson
    {
        public decimal ID { get; set; }
        public string Name { get; set; }
        public string Vorname { get; set; }
        public DateTime Geburtsdatum { get; set; }
        public Geschlecht Geschlecht { get; set; }
        public decimal KundenId { get; set; }
        public string KundenNummer { get; set; }

        /// <summary>
        /// The result is not trimmed, so a null Vorname with Name "Muster" and KundenNummer "K1"
        /// gives " Muster (K1)" with a leading space.
        /// </summary>
        public string NameUndNummer => $"{Vorname} {Name} ({KundenNummer})";
        /// <summary>
        /// Trim drops the joining space when a part is missing. Vorname null with Name "Muster"
        /// gives "Muster", and both null give an empty string.
        /// </summary>
        public string Vollername => (Vorname + ' ' + Name).Trim();

        /// <summary>
        /// Each read builds a new instance with a fixed birth date and Geschlecht.Maennlich.
        /// </summary>
        public static PersonenLookupDto Fake => new()
        {
            Geburtsdatum = new(1970, 1, 1),
            Name = Fakes.Nachname,
            Vorname = Fakes.Vorname,
            ID = Fakes.Id(5),
            Geschlecht = Geschlecht.Maennlich,
            KundenId = Fakes.Id(5),
            KundenNummer = Fakes.Nummer(5),
        };
    }
}
