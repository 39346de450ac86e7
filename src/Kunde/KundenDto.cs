/*
 * Abstract base for customer kinds such as households and firms, holding the number, adviser,
 * status, address and contact history, while each subclass supplies its own Personen list.
 * InitFake seeds these shared fields for subclass fakes, and CompareTo orders customers by Nummer.
 */
using Alnolin.Agenta.Shared;

using Newtonsoft.Json;

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

using BJ.Collections;

namespace Alnolin.Agenta.Kunde;
public abstract class KundenDto : AgentaDto
{
	static KundenDto() => EntityNames.Overwrite(EntityTypes.Haushalte, "Kunden");

	[Key]
	public decimal Id { get; set; }
	[MaxLength(20, ErrorMessage = "Nummer darf maximal 20 Zeichen lang sein.")]
	public string? Nummer { get; set; }
	[MaxLength(240)]
	public string? Bemerkung { get; set; }
	public string? Kundenbetreuer { get; set; }
	/// <summary>
	/// Required never fails on a non-nullable decimal, so the Range does the work: an unset KBID of
	/// 0 is rejected.
	/// </summary>
	[Required(ErrorMessage = "Sie haben keinen Betreuer ausgewählt.")]
	[Range(typeof(decimal), "1", "99999999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Es muss ein Betreuer gewählt werden.")]
	public decimal KBID { get; set; }
	public string? Status { get; set; }
	[MaxLength(50, ErrorMessage = "Kennzeichen darf maximal 50 Zeichen lang sein.")]
	public string? Kennzeichen { get; set; }
	public bool Alleinauftrag { get; set; }
	[MaxLength(30, ErrorMessage = "Herkunft darf maximal 30 Zeichen lang sein.")]
	public string? Herkunft { get; set; }
	public bool SGIgnorieren { get; set; }

public override decimal EntitaetsId => Id;

	/// <summary>
	/// Initialized to a new Adresse, so a fresh customer already satisfies Required.
	/// </summary>
	[Required(ErrorMessage = "Sie haben keine Adresse eingetragen.")]
	[ValidateChild]
	public Adresse Adresse { get; set; } = new();
	[ValidateChild]
	public List<InteraktionsDto> Interaktionshistorie { get; set; } = new();
	public abstract List<PersonenDto> Personen { get; }

	public static void InitFake(KundenDto dto)
	{
		dto.Adresse = Alnolin.Agenta.Shared.Adresse.Fake;
		dto.Id = Alnolin.Agenta.Shared.Fakes.Id(6);
		dto.Nummer = "12345";
		dto.Bemerkung = "Acht ist ein sicheres Passwort";
		dto.Kundenbetreuer = "Kundenbetreuer";
		dto.KBID = Alnolin.Agenta.Shared.Fakes.Id(5);
		dto.Status = "Status";
		dto.Kennzeichen = "Kennzeichen";
		dto.Herkunft = "Herkunft";
	}
	/// <summary>
	/// A non-customer falls back to the base comparison; two customers are compared by their Nummer
	/// through cmp.
	/// </summary>
	public override int CompareTo(AgentaDto other) => other is not KundenDto dto ? base.CompareTo(other) : cmp(this, dto, a => a.Nummer);
	public override string NeuName => "Neuer Kunde";
}
