namespace TordeZo
{
    /// <summary>
    /// Kind of value an Operand holds.
    /// </summary>
    internal enum OperandType
    {
        // Must stay 0: Operand leaves type unset for numbers.
        NUMBER = 0,
        BOOLEAN,
    }
}
