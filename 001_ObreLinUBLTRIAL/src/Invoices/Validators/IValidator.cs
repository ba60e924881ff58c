/*
 * Contract for validators: Validate returns a flag, ValidateMessages collects messages.
 */
using System.Collections.Generic;

namespace Milenex.Invoices.Validators
{
    public interface IValidator
    {
        List<string> ValidateMessages { get; set; }

        bool Validate(object pValue);
    }
}
