/*
 * Adds an id and two timestamps to VertragsDto; Fake stamps them from the clock at each read and
 * gets Sparte "VM" from the type name.
 */
namespace Alnolin.Agenta.Vertrag;

public class VMDto : VertragsDto
{
    public decimal VMID { get; set; }

    public DateTime? Datenverwendung { get; set; }
    public DateTime? Kommunikation { get; set; }

    public static new VMDto Fake => MakeFake<VMDto>(dto =>
    {
        dto.VMID = Fakes.Id(5);
        dto.Datenverwendung = DateTime.Now.AddYears(-1);
        dto.Kommunikation = DateTime.Now;
    });
}
