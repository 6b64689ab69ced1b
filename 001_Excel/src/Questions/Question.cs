namespace Excel.Questions
{
    /// <summary>
    /// Base class named by question_154598 and question_154599. It carries no members: each question
    /// class declares its own Availability and Check, which Worker finds by reflection.
    /// </summary>
    abstract class Question
    {
    }
}
