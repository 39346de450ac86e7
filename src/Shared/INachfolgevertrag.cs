/*
 * Nullable, so "no prior contract cancelled" is null rather than a member.
 */
namespace Alnolin.Agenta.Shared;

public interface INachfolgevertrag
{
  VorKuendigung? VorvertragGekuendigtDurch { get; set; }
}
