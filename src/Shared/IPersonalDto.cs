/*
 * Implementations return the decimal IDs of the persons their data concerns.
 */
namespace Alnolin.Agenta.Shared;

public interface IPersonalDto
{
  IEnumerable<decimal> GetRelevantPersonIds();
}
