namespace Cymetra.Validation
{
    /// <summary>
    /// Validation Errors.
    /// </summary>
    public enum Errors
    {
        /// <summary>
        /// Value is ok.
        /// </summary>
        ValueOk,
        /// <summary>
        /// Value is too long.
        /// </summary>
        ValueTooLong,
        /// <summary>
        /// Value is too short.
        /// </summary>
        ValueTooShort,
        /// <summary>
        /// Value contains illegal characters.
        /// </summary>
        ValueContainsIllegalCharacters,
        /// <summary>
        /// Value has an invalid format.
        /// </summary>
        ValueInvalidFormat,
        /// <summary>
        /// Validation scheme returned false.
        /// </summary>
        ValueValidationFailed
    }

}
