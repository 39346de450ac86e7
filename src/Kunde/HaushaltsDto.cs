/*
 * Represents a household customer whose residents form the base class's Personen list; its quick
 * info comes from the residents, and its marker comes from Nummer.
 */
using Alnolin.Agenta.Shared;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json.Serialization;

using BJ.Collections;

namespace Alnolin.Agenta.Kunde;
public partial class HaushaltsDto : KundenDto
{
	static HaushaltsDto() => EntityNames.Overwrite(EntityTypes.Haushalte, "Kunden");

	public override EntityTypes Typ => EntityTypes.Haushalte;

	[Newtonsoft.Json.JsonIgnore]
	[System.Text.Json.Serialization.JsonIgnore]
	public override List<PersonenDto> Personen => Bewohner;
	public List<PersonenDto> Bewohner { get; set; } = new();

	public static HaushaltsDto Fake()
	{
		var fake = new HaushaltsDto { };
		InitFake(fake);

		fake.Bewohner = new List<PersonenDto> {PersonenDto.Fake, PersonenDto.Fake, PersonenDto.Fake, PersonenDto.Fake};
		// Picks the gender order from the clock: an odd millisecond such as 347 makes resident 0
		// male and resident 1 female, and an even one swaps them.
		var wurf = DateTime.Now.Millisecond % 2 == 1;
		fake.Bewohner[0].Geschlecht = wurf ? Geschlecht.Maennlich : Geschlecht.Weiblich;
		fake.Bewohner[1].Geschlecht = !wurf ? Geschlecht.Maennlich : Geschlecht.Weiblich;

		// Assigns Haushaltsvostand, Partner, Kind1 and Kind2 in list order.
		fake.Bewohner[0].Art = Personenarten.Haushaltsvostand;
		fake.Bewohner[1].Art = Personenarten.Partner;
		fake.Bewohner[2].Art = Personenarten.Kind1;
		fake.Bewohner[3].Art = Personenarten.Kind2;

		return fake;
	}

	public override string GetKz() => MakeKz("HAU", Id, Nummer);

	public override string NeuName => "Neuer Haushalt";

	protected internal override QuickInfo GetQuickInfo()
	{
		var info = new QuickInfo("Leerer Haushalt");
		// Keeps "Leerer Haushalt" for a null or empty list; otherwise uses the first
		// Haushaltsvostand as the title, or the first resident when no one has that role.
		if (Bewohner != null && Bewohner.Any())
		{
			var hv = Bewohner.Where(x => x.Art == Personenarten.Haushaltsvostand).FirstOrDefault();
			hv ??= Bewohner[0];
			info = new QuickInfo($"{hv.Vorname} {hv.Name}");
		}
		return info;
	}
}
