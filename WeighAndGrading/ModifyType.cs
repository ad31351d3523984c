namespace WeighAndGrading
{
    /// <summary>
    /// What the 定级校验 keypad changes in the chosen record; None (a grade change) is the least.
    /// </summary>
    public enum ModifyType
    {
        None,
        Index,
        Order,
        Weight
    }
}
