/*
 * Defines the data objects for several contract types, with field limits declared through
 * DataAnnotations attributes. FrvRvDto holds the shared pension fields and nested subsidy objects,
 * and RVDto and FRVDto extend it. GFVDto, GKVDto and GLDto derive directly from VertragsDto. Each
 * class offers a static Fake that builds a filled sample through MakeFake and a configuring
 * lambda. In FrvRvDto, the deserialization hooks first clear the BUZ state and then rebuild it
 * after the properties are set, so a payload that lacks those fields can be told apart from one
 * that has them.
 */
#nullable disable
using Alnolin.Agenta.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Alnolin.Agenta.Vertrag{

/// <summary>
/// The initializers give BUZ and the nested subsidy objects non-null values when the object is
/// constructed. During deserialization only _buzAktiv and BUZ are cleared again, so Foerderungsart,
/// VPRisiken, Riester and BAV keep their initial values when a payload omits them.
/// </summary>
public class FrvRvDto: VertragsDto, IJsonOnDeserializing, IJsonOnDeserialized{ // Pflichtfelder bei Stammdaten gelten nicht, es sei denn sie sind explizit hier
	public long LVID{get;set;}
	public decimal? BeguenstigtLeben { get; set; }
	public decimal? BeguenstigtTod { get; set; }
	public decimal? VP { get; set; }
	public DateTime? BeitragBis { get; set; }
	public DateTime? RenteBegin { get; set; }
	/// <summary>
	/// The limits are parsed with the invariant culture, so "99999999" means the same on any server
	/// locale. Because the property is not nullable, an unset value is 0 and passes.
	/// </summary>
	[Range(typeof(decimal),"0","99999999",ParseLimitsInInvariantCulture=true,ErrorMessage ="Beginnzahlung muss größer oder gleich 0 sein.")]
	public decimal BeginnZahlung{get;set;}
	/// <summary>
	/// A null value passes a RangeAttribute, so only a value that is actually given is checked
	/// against 0 to 999999.
	/// </summary>
	[Range(typeof(decimal),"0","999999",ParseLimitsInInvariantCulture=true,ErrorMessage ="Beitragsdynamik muss größer oder gleich 0 sein.")]
	public decimal? Dynamik{get;set;}
	
	public LeistungenSparphase? TodAnsparphase {get;set;}
	/// <summary>
	/// The enum keeps the default int base because -1 would not fit in byte like the other enums
	/// here.
	/// </summary>
	public enum LeistungenSparphase {
		Beliebig =-1,
		KeinTodesfallschutz =1,
		GarantierteTodesfallleistung =2,
		Vertragsinvestmentguthaben =3
	}
	public LeistungenRente? TodRentenbezug {get;set;}
	/// <summary>
	/// Numbering starts at 1, so the byte value 0 is not a named member. An unset property is null
	/// because it is declared nullable.
	/// </summary>
	public enum LeistungenRente : byte {
		Kaptialzahlung=1,
		Rentengarantiezeit=2,
		KeinTodesfallschutz=3
	}
	/// <summary>
	/// The upper limit is short.MaxValue, so the accepted range is 0 to 32767 even though the
	/// property is an int.
	/// </summary>
	[Range(0,short.MaxValue,ErrorMessage ="Rentengarantiezeit muss größer oder gleich 0 sein.")]
	public int? Rentengarantiezeit {get;set;}
	/// <summary>
	/// This property is not nullable, so a new object or a payload without the field ends up as
	/// value 0, which is KonstanteRente.
	/// </summary>
	public Rentendynamiken RentenDynamik{get;set;}
	public enum Rentendynamiken : byte {
		KonstanteRente=0,
		DynamischeRente=1,
		TeildynamischeRente=2,
		VariableRente=3,
		FallendeRente=4
		
	}

	[Range(typeof(decimal), "0", "999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Garantierte Rente muss größer oder gleich 0 sein.")]
	public decimal? GarRente{get;set;}
	[Range(typeof(decimal), "0", "999999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Garantiertes Kapital muss zwischen 0 und 999.999.999.999 liegen.")]
	public decimal? VersSumme { get; set; }
	[Range(typeof(decimal), "0", "999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Voraussichtliche Rente muss größer oder gleich 0 sein.")]
	public decimal? GesRente  {get;set;}
	[Range(typeof(decimal),"0","999999999999",ParseLimitsInInvariantCulture=true,ErrorMessage ="Zielkapital muss größer oder gleich 0 sein.")]
	public decimal? AblaufLst {get;set;}
	[Range(typeof(decimal),"0","999999999999",ParseLimitsInInvariantCulture=true,ErrorMessage ="Rückkaufswert muss größer oder gleich 0 sein.")]
	public decimal? RueckKauf{get;set;}
	public DateTime? RueckKaufDatum { get; set; }
	[Range(typeof(decimal), "0", "999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Witwenrente muss größer oder gleich 0 sein.")]
	public decimal? Witwenrente {get;set;}
	public string Verwendungszweck { get; set; }
	[Range(0, short.MaxValue, ErrorMessage = "Rentensteigerung muss größer oder gleich 0 sein.")]
	public int? Rentensteigerung { get; set; }
	/// <summary>
	/// The backing field is nullable so that EndDeserialize can tell "not sent" from an explicit
	/// false.
	/// </summary>
	private bool? _buzAktiv; // kann auch null sein bei alten Datensätzen (oder gar nicht vorhanden - s.u.)

	/// <summary>
	/// Both attributes make sure false is always written, by System.Text.Json and by Json.NET
	/// alike, even under settings that skip default values. If false were dropped, it would come
	/// back as missing and be inferred again from BUZ on the next load.
	/// </summary>
	[System.Text.Json.Serialization.JsonIgnore(Condition =JsonIgnoreCondition.Never)]
	[JsonProperty(DefaultValueHandling =Newtonsoft.Json.DefaultValueHandling.Include)]
	public bool BUZAktiv { // kann in Datenbank NULL sein, aber nicht im Programm
		// Outside deserialization the getter maps a null field to false.
		get { return _buzAktiv ?? false; } // > muss hier false sein, da bei alten Datensätzen null steht aber falsch gemeint ist
		set => _buzAktiv = value;
	}
	[ValidateChild()]
	public BUZ BUZ { get; set; } = new BUZ();
	[ValidateChild()]
	public Risiken VPRisiken { get; set; } = new Risiken();
	#region Förderung
	/// <summary>
	/// Because this default is not reset in BeginDeserialize, a payload without the field yields
	/// Privaterente.
	/// </summary>
	public Foerderungsarten Foerderungsart { get; set; } = Foerderungsarten.Privaterente;
	public enum Foerderungsarten : byte {
		Privaterente=1,
		BAV=2,
		Riester=3,
		Ruerup=4,
		VWL=5
	}
	[ValidateChild()]
	public FoerderungRiester Riester { get; set; } = new FoerderungRiester();
	public class FoerderungRiester {
		public Foerderungsberechtigungen Foerderungsberechtigt { get; set; }
		public enum Foerderungsberechtigungen : byte {
			Selbst=1,
			UeberPartner=2,
			SelbstPartner=3
		}
		public string Beitragsbestimmung { get; set; }
		/// <summary>
		/// Every access creates a new instance, so callers can change it without affecting other
		/// fakes.
		/// </summary>
		public static FoerderungRiester Fake { get { return new FoerderungRiester() { Foerderungsberechtigt = Foerderungsberechtigungen.Selbst, Beitragsbestimmung = "Test" }; } }
	}
	[ValidateChild()]
	public FoerderungBAV BAV { get; set; } = new FoerderungBAV();
	public class FoerderungBAV {
		public Durchfuehrungswege? Durchfuehrungsweg { get; set; }
		public enum Durchfuehrungswege : byte {
			Pensionskasse363=1,
			Direktversicherung40b=2,
			Unterstuetzungskasse=3,
			Pensionsfonds363=4,
			Direktzusage=5,
			Direktversicherung363=6
		}
		public string Finanzierungdurch { get; set; }
		public Tarifoptionen? Tarifoption { get; set; }
		public enum Tarifoptionen : byte {
			Normale=1,
			Sammelinkasso=2
		}
		public bool? Pauschsteuer { get; set; }
		public string PauschSteuerzahlt { get; set; }
		public decimal? Anspruch_AR { get; set; }
		public decimal? Anspruch_HR { get; set; }
		public decimal? Anspruch_BU { get; set; }
		public decimal? Anspruch_Kapital { get; set; }
		public bool? GespaltenesBezugsrecht { get; set; }
		public static FoerderungBAV Fake { 
			get{
				return new FoerderungBAV() { Durchfuehrungsweg= Durchfuehrungswege.Direktversicherung363, 
					Finanzierungdurch="Test", Tarifoption= Tarifoptionen.Normale,  Pauschsteuer=true, PauschSteuerzahlt="Test", 
					 Anspruch_AR=1234.56m, Anspruch_HR=1234.56m, Anspruch_BU=1234.56m, 
					 Anspruch_Kapital=123456.78m, GespaltenesBezugsrecht=true};
			}
		}
	}
	#endregion

	/// <summary>
	/// Every get builds a new object. The dates are relative to DateTime.Now, so BeitragBis lies
	/// one year in the past and RenteBegin ten years ahead at the moment of the call.
	/// </summary>
	public static FrvRvDto Fake {
		get {
			return MakeFake<FrvRvDto>(f => {
				f.LVID = (long)Fakes.Id(5);
				f.BeguenstigtLeben = 12345.67m;
				f.BeguenstigtTod = 12345.67m;
				f.VP = 12345.67m;
				f.BeitragBis = DateTime.Now.AddYears(-1);
				f.RenteBegin = DateTime.Now.AddYears(10);
				f.BeginnZahlung = 12345.67m;
				f.Dynamik = 123.45m;
				f.TodAnsparphase = LeistungenSparphase.Beliebig;
				f.TodRentenbezug = LeistungenRente.Kaptialzahlung;
				f.Rentengarantiezeit = 5;
				f.RentenDynamik = Rentendynamiken.KonstanteRente;
				f.GarRente = 1234.56m;
				f.VersSumme = 123456.78m;
				f.GesRente = 1234.56m;
				f.AblaufLst = 1234567.89m;
				f.RueckKauf = 1234567.89m;
				f.RueckKaufDatum = DateTime.Now.AddYears(-2);
				f.Witwenrente = 1234.56m;
				f.Verwendungszweck = "Test";
				f.Rentensteigerung = 2;
				f.BUZAktiv = true;
				f.BUZ = BUZ.Fake;
				f.VPRisiken = Risiken.Fake;
				f.Foerderungsart = Foerderungsarten.Privaterente;
				f.Riester = FoerderungRiester.Fake;
				f.BAV = FoerderungBAV.Fake;
			});
		}
	}

	/// <summary>
	/// Enumerable.Union drops duplicates. For example, if the base yields {7} and grpi yields {7,
	/// 9}, the result is {7, 9}.
	/// </summary>
	override public IEnumerable<decimal> GetRelevantPersonIds() {  
		return base.GetRelevantPersonIds().Union(
		 grpi(VP,BeguenstigtLeben,BeguenstigtTod));
	}

	#region Serialisierung
	/// <summary>
	/// Macht Objekt frisch sauber
	/// Grund: bei neuen Objekten bzw nach Validierung (und nur da wird es in die DB geschrieben) gibt es einen NULL-WErt
	/// Couchdb kommt damit nicht klar und meldet die Felder bei Neuladen des VErtrags als `` wieder existent, was das Neuladen selbst kaputt macht eine gefühlte Ewigkeit
	/// !!! passen die Defaultwerte hier, muss der Client ebenfalls auf die geänderten Werte ziehen
	/// </summary>
	/// <param name="context">wird nicht gebraucht</param>
	[System.Runtime.Serialization.OnDeserializing]
	void BeginDeserialize(StreamingContext context) {
		// Clearing the field and BUZ undoes the constructor initializer, so after population a
		// null BUZ really means the payload had none.
		_buzAktiv = null; // ist schöner, analog hierzu wuird BUZ 
		BUZ = null;
	}
	/// <summary>
	/// The explicit interface implementation lets System.Text.Json reach the same reset. The
	/// context is only passed as default because the method does not read it.
	/// </summary>
	void IJsonOnDeserializing.OnDeserializing() => BeginDeserialize(default);

	/// <summary>
	/// Macht Objekt frisch sauber
	/// Grund: bei neuen Objekten bzw nach Validierung (und nur da wird es in die DB geschrieben) gibt es einen NULL-WErt
	/// Couchdb kommt damit nicht klar und meldet die Felder bei Neuladen des VErtrags als `` wieder existent, was das Neuladen selbst kaputt macht eine gefühlte Ewigkeit
	/// !!! passen die Defaultwerte hier, muss der Client ebenfalls auf die geänderten Werte ziehen
	/// </summary>
	/// <param name="context">wird nicht gebraucht</param>
	[System.Runtime.Serialization.OnDeserialized]
	void EndDeserialize(StreamingContext context) {
		// This must run before the next line, because afterwards BUZ is never null. For example,
		// an old record without BUZAktiv but with a BUZ object gets true, and a record without
		// either gets false. An explicit false stays false even when BUZ is present.
		_buzAktiv ??= BUZ != null;
		// A missing BUZ is replaced by an empty instance, so code after deserialization can read
		// BUZ without a null check.
		BUZ ??= new BUZ();
	}
	void IJsonOnDeserialized.OnDeserialized() => EndDeserialize(default);
#endregion
/// <summary>
/// The parameterless constructor runs the property initializers, and deserialization then adjusts
/// them through the hooks above.
/// </summary>
public FrvRvDto(){}
}

/// <summary>
/// The default "Beitragsverrechnung" applies to new objects. The Fake sets the same value
/// explicitly.
/// </summary>
public class RVDto : FrvRvDto { // darüber wird BAV (FoerderungBAV) gesteuert
	public static RVDto Fake {
		get {
			return MakeFake<RVDto>(r => {
				r.Ueberschussverwendung = "Beitragsverrechnung";
			});
		}
	}
	public string Ueberschussverwendung { get; set; } = "Beitragsverrechnung";
}


public class FRVDto: FrvRvDto{
	/// <summary>
	/// The limits allow negative returns down to -100, and null passes unchecked.
	/// </summary>
	[Range(typeof(decimal),"-100","999",ParseLimitsInInvariantCulture=true,ErrorMessage ="Rendite muss mindestens -100 Prozent betragen.")]
	public decimal ? Rendite{get;set;}
	public Rentenbezugsmodelle? Rentenbezugsmodell{get;set;}
	public enum Rentenbezugsmodelle : byte {
		Klassisch=1,
		Investementbasiert=2
	}
	public Anlagekonzepte? Anlagekonzept{get;set;}
	public enum Anlagekonzepte : byte {
		Hybrid2Topf=1,
		Hybrid3Topf=2,
		VariableAnnuities=3,
		OhneGarantie=4
	}
	[ValidateChild()]
	public List<FLVZusaetze> FreieFonds { get; set; } = new List<FLVZusaetze>();
	[ValidateChild()]
	public List<FLVZusaetze> Wertsicherungsfonds { get; set; } = new List<FLVZusaetze>();

	public static FRVDto Fake {
		get {
			return MakeFake<FRVDto>(r => {
				r.Rentenbezugsmodell = Rentenbezugsmodelle.Klassisch;
				r.Anlagekonzept = Anlagekonzepte.Hybrid2Topf;
				// The target-typed new() builds each list with two separately created
				// FLVZusaetze.Fake entries.
				r.FreieFonds = new() { FLVZusaetze.Fake, FLVZusaetze.Fake };
				r.Wertsicherungsfonds = new() { FLVZusaetze.Fake, FLVZusaetze.Fake };
			});
		}
	}
}


public class GFVDto: VertragsDto{
	/// <summary>
	/// Here LVID is an int, while FrvRvDto declares it as long. The Fake therefore casts to int.
	/// </summary>
	public int LVID{get;set;}
	public decimal? VP{get;set;}
	public DateTime? BeitragBis{get;set;}
	public DateTime? LeistungBis {get; set;}
	[Range(typeof(decimal),"0","999999",ParseLimitsInInvariantCulture=true,ErrorMessage ="Bruttobeitrag muss größer oder gleich 0 sein.")]
	public decimal? BruttoBeitrag{get;set;}
	[Range(typeof(decimal), "0", "99999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Dynamik muss größer oder gleich 0 sein.")]
	public decimal? Dynamik{get;set;}
	/// <summary>
	/// Required rejects null, empty and whitespace-only strings, and MinLength rejects anything
	/// shorter than 5 characters. For example, "abc" fails, while the default "Beitragsverrechnung"
	/// with 19 characters passes.
	/// </summary>
	[Required]
	[MinLength(5,ErrorMessage ="Die Überschussverwendung muss angegeben werden")]
	public string Ueberschussverwendung { get; set; } = "Beitragsverrechnung";
	public int? Rentensteigerung { get; set; }
	public decimal? Rente{get;set;}
	/// <summary>
	/// MaxLength counts characters and lets null pass, so only a given text longer than 90
	/// characters fails.
	/// </summary>
	[MaxLength(90,ErrorMessage ="Beruf darf maximal 90 Zeichen lang sein.")]
	public string Beruf{get;set;}
	[MaxLength(10,ErrorMessage ="Berufsgruppe darf maximal 10 Zeichen lang sein.")]
	public string Risikogruppe{get;set;}
	public decimal? Risikozuschlag{get;set;}
	[Range(typeof(decimal),"-100","9999",ParseLimitsInInvariantCulture=true,ErrorMessage ="Rendite muss mindestens -100 Prozent betragen.")]
	public decimal? Rendite { get; set; }
	public string FondsTyp{get;set;}
	[Range(typeof(decimal),"0","999999",ParseLimitsInInvariantCulture=true,ErrorMessage ="Investmentguthaben muss größer oder gleich 0 sein.")]
	public decimal? Investmentguthaben{get;set;}
	public DateTime? InvestmentguthabenVom { get; set; }
	[ValidateChild()]
	public Risiken VPRisiken { get; set; } = new Risiken();
	[ValidateChild()]
	public List<FLVZusaetze> Positionen{get;set;}= new List<FLVZusaetze>();

	public Anlagekonzepte? Anlagekonzept { get; set; }
	/// <summary>
	/// This enum keeps the int base, and implicit numbering continues from 1, so Hybrid3Topf is 2,
	/// VariableAnnuities 3 and OhneGarantie 4. The values match the FRVDto enum numerically, but it
	/// is a separate type.
	/// </summary>
	public enum Anlagekonzepte {
		Hybrid2Topf=1,
		Hybrid3Topf,
		VariableAnnuities,
		OhneGarantie
	}

	public static GFVDto Fake {
		get {
			return MakeFake<GFVDto>(f => {
				f.LVID = (int)Fakes.Id(5);
				f.VP = 12345.67m;
				f.BeitragBis = DateTime.Now.AddYears(-1);
				f.LeistungBis = DateTime.Now.AddYears(10);
				f.BruttoBeitrag = 1234.56m;
				f.Dynamik = 123.45m;
				f.Ueberschussverwendung = "Beitragsverrechnung";
				f.Rentensteigerung = 3;
				f.Rente = 1234.56m;
				f.Beruf = "Softwareentwickler";
				f.Risikogruppe = "A1";
				f.Risikozuschlag = 12.34m;
				f.Rendite = 5.6m;
				f.FondsTyp = "Mischfonds";
				f.Investmentguthaben = 123456.78m;
				f.InvestmentguthabenVom = DateTime.Now.AddYears(-3);
				f.Anlagekonzept = Anlagekonzepte.Hybrid2Topf;
				f.VPRisiken = Risiken.Fake;
				f.Positionen = new List<FLVZusaetze>() { FLVZusaetze.Fake, FLVZusaetze.Fake, FLVZusaetze.Fake };
			});
		}
	}
	/// <summary>
	/// Only VP is added here, and Union removes any id the base already returned.
	/// </summary>
	override public IEnumerable<decimal> GetRelevantPersonIds() {  
		return base.GetRelevantPersonIds().Union(
		 grpi(VP));
	}

}


public class GKVDto: VertragsDto{
	public decimal GKVID{get;set;}
	public decimal? VPID{get;set;}
	public bool? Familienversichert{get;set;}
	/// <summary>
	/// KVBeitrag, PVSatz and BeitragAN are not nullable, so an unset value is 0 and lies inside the
	/// allowed 0 to 9999.
	/// </summary>
	[Range(typeof(decimal),"0","9999",ParseLimitsInInvariantCulture=true,ErrorMessage ="Krankenversicherungsbeitrag muss größer oder gleich 0 sein.")]
	public decimal  KVBeitrag{get;set;}
	/// <summary>
	/// This is the integer overload of Range, so the bounds 0 and 9999 need no culture-dependent
	/// parsing.
	/// </summary>
	[Range(0,9999,ErrorMessage ="Lohnfortzahlung muss größer oder gleich 0 sein.")]
	public int? LFZ{get;set;}
	[Range(typeof(decimal),"0","9999",ParseLimitsInInvariantCulture=true,ErrorMessage ="Pflegeversicherungssatz muss größer oder gleich 0 sein.")]
	public decimal  PVSatz{get;set;}
	[Range(typeof(decimal),"0","9999",ParseLimitsInInvariantCulture=true,ErrorMessage ="Pflegeversicherungsbeitrag muss größer oder gleich 0 sein.")]
	public decimal? PVBeitrag{get;set;}
	[Range(typeof(decimal),"0","9999",ParseLimitsInInvariantCulture=true,ErrorMessage ="Arbeitnehmerbeitrag muss größer oder gleich 0 sein.")]
	public decimal  BeitragAN{get;set;}
	public bool? Wahltarif{get;set;}


	public static GKVDto Fake {
		get {
			return MakeFake<GKVDto>(f => {
				f.GKVID = Fakes.Id(5);
				f.VPID = Fakes.Id(5);
				f.Familienversichert = true;
				f.KVBeitrag = 123.45m;
				f.LFZ = 6;
				f.PVSatz = 2.5m;
				f.PVBeitrag = 45.67m;
				f.BeitragAN = 78.90m;
				f.Wahltarif = false;
			});
		}
	}
	/// <summary>
	/// VPID may be null. grpi receives it unchanged, and Union merges the result into the base ids
	/// without duplicates.
	/// </summary>
	override public IEnumerable<decimal> GetRelevantPersonIds() {  
		return base.GetRelevantPersonIds().Union(
		 grpi(VPID));
	}

}

/// <summary>
/// There is no GetRelevantPersonIds override here, so the base implementation applies. The class
/// declares no validation attributes on its own fields.
/// </summary>
public class GLDto: VertragsDto, INachfolgevertrag{
	public long GLID{get;set;}
	public int? WohnFlaeche{get;set;}
	public int? Kochfelder{get;set;}
	public int? VolAqua{get;set;}
	public string Terrarien{get;set;}
	public string VorschaedenArt{get;set;}
	public decimal? VorschaedenHoehe{get;set;}
	public VorKuendigung? VorvertragGekuendigtDurch{get;set;}
	public decimal? Versicherungssumme{get;set;}
	public string WohnTyp { get; set; }

	public static GLDto Fake {
		get {
			return MakeFake<GLDto>(f => {
				f.GLID = (long)Fakes.Id(5);
				f.WohnFlaeche = 100;
				f.Kochfelder = 4;
				f.VolAqua = 200;
				f.Terrarien = "Terrarium-Art";
				f.VorschaedenArt = "Wasserschaden";
				f.VorschaedenHoehe = 1500.0m;
				f.Versicherungssumme = 250000.0m;
				f.VorvertragGekuendigtDurch = VorKuendigung.DurchVN;
				f.WohnTyp = "Einfamilienhaus";
			});
		}
	}

}

} //ns
