/*
 * Validates a whole contract object against two cross-field rules and returns at the first one
 * broken, naming both fields involved. With AV2ID set, Vermittlerprozente must lie between 0 and
 * 100 (100 passes, 100.5 fails). Without AV2ID, it must be exactly 0. An EndeDatum other than
 * DateTime.MinValue must not be earlier than Beginndatum.
 */
using System.ComponentModel.DataAnnotations;

namespace Alnolin.Agenta.Vertrag;

[AttributeUsage(AttributeTargets.Class)]
public class VertragsValidationAttribute : ValidationAttribute
{
    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        if (value is not VertragsDto dto)
            throw new ArgumentException("Attribute not applied on VertragsDto");

        //VERS.Vermittlerprozente sind bei Tarif IARD gar nichts, das ist Umsatzbeteiligung bei IARD.
        if (dto.AV2ID.HasValue && dto.Vermittlerprozente is >= decimal.Zero and <= 100 ||
            !dto.AV2ID.HasValue && dto.Vermittlerprozente == decimal.Zero) //OK
        {
        }
        else
            return new ValidationResult(
                "Die Eigenschaften 'Vermittlerprozente' und 'AV2ID' müssen entweder gemeinsam gesetzt oder gemeinsam nicht gesetzt sein.",
                ["Vermittlerprozente", "AV2ID"]);

        // The comparison uses .Date only, so an end on the same day as the start passes even if
        // its time of day is earlier.
        if (dto.EndeDatum != DateTime.MinValue && dto.EndeDatum.Date < dto.Beginndatum.Date)
            return new ValidationResult("Das Vertragsende darf nicht vor dem Vertragsbeginn liegen.",
                ["Beginndatum", "EndeDatum"]);
        return ValidationResult.Success;
    }
}
