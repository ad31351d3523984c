namespace WeighAndGrading
{
    /// <summary>
    /// 打印合格证: the grading stations' certificate label.
    /// </summary>
    public static class WeightGradePrint
    {
        public static void Print(PrintAPI.PrintEntity entity)
        {
            PrintAPI.Print(entity);
        }
    }
}
