

/*
 * Adds two optional dates to VertragsDto, neither with a validation attribute. Fake sets them two
 * years and one year before today.
 */
namespace Alnolin.Agenta.Vertrag;


public class DVMDto : VertragsDto
{
    public DateTime? Datenverwendung { get; set; }

    public DateTime? Kommunikation { get; set; }

    public static DVMDto Fake => MakeFake<DVMDto>(f =>
    {
        f.Datenverwendung = DateTime.Today.AddYears(-2);
        f.Kommunikation = DateTime.Today.AddYears(-1);
    });
}
