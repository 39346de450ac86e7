namespace Alnolin.Agenta.Vertrag;

/// <summary>
/// Beamtenversorgung.
/// </summary>
public class BeamtenversorgungDto : VertragsDto
{
    /// <summary> Gets or sets value of Person. </summary>
    public decimal Person { get; set; }

    /// <summary> Gets or sets value of Laufbahn. </summary>
    public string? Laufbahn { get; set; }

    /// <summary> Gets or sets value of Besoldungsalter. </summary>
    public decimal Besoldungsalter { get; set; }

    /// <summary> Gets or sets value of Altersgrenze. </summary>
    public decimal Altersgrenze { get; set; }

    /// <summary> Gets or sets value of Besoldungsordnung. </summary>
    public string? Besoldungsordnung { get; set; }

    /// <summary> Gets or sets value of Besoldungsgruppe. </summary>
    public decimal Besoldungsgruppe { get; set; }

    /// <summary> Gets or sets value of Dienstaltersstufe. </summary>
    public decimal Dienstaltersstufe { get; set; }

    /// <summary> Gets or sets value of Familienzuschlag. </summary>
    public decimal Familienzuschlag { get; set; }

    /// <summary> Gets or sets value of Ruhegehaltszulage. </summary>
    public decimal RuhegehaltsZulage { get; set; }

    /// <summary> Gets or sets value of Ueberleitungszulage. </summary>
    public decimal Ueberleitungszulage { get; set; }

    /// <summary> Gets or sets value of NichtRuheZulagen. </summary>
    public decimal NichtRuheZulagen { get; set; }

    /// <summary> Gets or sets value of RuhegehaltMonatlich. </summary>
    public decimal RuhegehaltMonatlich { get; set; }

    /// <summary> Gets or sets value of RuhegehaltMonatlichSoll. </summary>
    public decimal RuhegehaltMonatlichSoll { get; set; }

    /// <summary> Gets or sets value of JahreVollzeit. </summary>
    public decimal JahreVollzeit { get; set; }

    /// <summary> Gets or sets value of JahreTeilzeit. </summary>
    public decimal JahreTeilzeit { get; set; }

    /// <summary> Gets or sets value of JahreTeilzeitSatz. </summary>
    public decimal JahreTeilzeitSatz { get; set; }

    /// <summary> Gets or sets value of JahreVollzeitSoll. </summary>
    public decimal JahreVollzeitSoll { get; set; }

    /// <summary> Gets or sets value of JahreTeilzeitSoll. </summary>
    public decimal JahreTeilzeitSoll { get; set; }

    /// <summary> Gets or sets value of JahreTeilzeitSatzSoll. </summary>
    public decimal JahreTeilzeitSatzSoll { get; set; }

    /// <summary> Gets or sets value of Bezugsanspruch. </summary>
    public decimal Bezugsanspruch { get; set; }

    /// <summary> Gets or sets value of POBemerkung. </summary>
    public string? POBemerkung { get; set; }

    /// <summary> Gets fake instance. </summary>
    public static BeamtenversorgungDto Fake => MakeFake<BeamtenversorgungDto>(v =>
    {
        // The sample data fills every field of the Beamtenversorgung contract, so design-time
        // previews show no blank cells. MakeFake supplies the values from the base contract.
        v.Person = Fakes.Id(5);
        v.Laufbahn = "Mittlerer Dienst";
        v.Besoldungsalter = 42;
        // Altersgrenze 67 is greater than Besoldungsalter 42, which keeps the sample consistent
        // with a person who has not yet retired.
        v.Altersgrenze = 67;
        v.Besoldungsordnung = "A";
        v.Besoldungsgruppe = 3;
        v.Dienstaltersstufe = 5;
        v.Familienzuschlag = 150.75M;
        v.RuhegehaltsZulage = 250.50M;
        v.Ueberleitungszulage = 100.25M;
        v.NichtRuheZulagen = 50.25M;
        v.RuhegehaltMonatlich = 2500.50M;
        v.RuhegehaltMonatlichSoll = 2600.50M;
        // Actual service time is 15 years full time plus 7 years at a part-time rate of 0.75. The
        // target values are 18 and 6 years at 0.8.
        v.JahreVollzeit = 15;
        v.JahreTeilzeit = 7;
        v.JahreTeilzeitSatz = 0.75M;
        v.JahreVollzeitSoll = 18;
        v.JahreTeilzeitSoll = 6;
        v.JahreTeilzeitSatzSoll = 0.8M;
        // Bezugsanspruch and the Teilzeit rates are fractions between 0 and 1, not percentages.
        // For example, 0.9 means ninety percent.
        v.Bezugsanspruch = 0.9M;
        v.POBemerkung = "Bemerkung zur Besoldung";
    });

    /// <inheritdoc />
    public override IEnumerable<decimal> GetRelevantPersonIds()
    {
        // Person is added to the ids from the base contract. Union drops duplicates, so a Person
        // already listed by the base appears only once.
        return base.GetRelevantPersonIds().Union([Person]);
    }
}
