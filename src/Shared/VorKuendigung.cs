/*
 * Starts at 1, so the default value 0 matches no member.
 */
namespace Alnolin.Agenta.Shared;

public enum VorKuendigung
{
  DurchVN = 1,
  DurchGes
}
