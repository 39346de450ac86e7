/*
 * Adds a sum insured, a deductible and a list of integer codes to VertragsDto, and offers a Fake
 * sample instance.
 */
using System.ComponentModel.DataAnnotations;


namespace Alnolin.Agenta.Vertrag;

public class BLVDto : VertragsDto
{
    public int BLVID { get; set; }

    [Range(typeof(decimal), "0", "9999999", ParseLimitsInInvariantCulture = true, ErrorMessage = "Die Versicherungssumme muss größer oder gleich 0 sein.")]
    public decimal? Versicherungssumme { get; set; }
    
    public decimal? Selbstbeteiligung { get; set; }

    /// <summary>
    /// Has no initialiser, so it stays null until it is set.
    /// </summary>
    public List<int>? Risikoorte { get; set; }



    public static BLVDto Fake => MakeFake<BLVDto>(r =>
    {
        r.BLVID = (int)Fakes.Id(5);
        r.Versicherungssumme = 34000;
        r.Selbstbeteiligung = 1500;
        r.Risikoorte = [3, 9, 77 ];
        // Sparte, Produkt and Tarif are not declared in this class; they are inherited.
        r.Sparte = "BLV";
        r.Produkt = "Bauleistung";
        r.Tarif = "DBV Bauleistung";

    });
}
