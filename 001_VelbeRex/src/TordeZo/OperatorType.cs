namespace TordeZo
{
    /// <summary>
    /// Kind of an Operator. Each operator class has its own value, because
    /// OperatorFactory.GetOperatorName looks the symbol up by type.
    /// </summary>
    internal enum OperatorType
    {
        END,
        LEFT_BRACKET,
        RIGHT_BRACKET,
        LEFT_BRACE,
        RIGHT_BRACE,
        ADD,
        SUBSTRACT,
        MULIPLY,
        DIVIDE,
        MOD,
        POW,
        SQRT,
        MAX,
        MIN,
        FLOOR,
        CEIL,
        ROUND,
        ABS,
        RANDOM,
        SIN,
        COS,
        TAN,
        ATAN,
        NEGATIVE,
        POSITIVE,
        LEFT_SHIFT,
        RIGHT_SHIFT,
        EQUAL,
        NOT_EQUAL,
        GREATER,
        GREATER_EQUAL,
        LESS,
        LESS_EQUAL,
        AND,
        OR,
        PRODUCT,
        EITHER,
        COMMA,
        COLON,
        QUEST,
    }
}
