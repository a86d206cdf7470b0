namespace KendoUIMVC5.Models
{
    /// <summary>
    /// Validation messages that the view models' attributes name by resource; {0} is the field's
    /// display name and {1} the limit.
    /// </summary>
    public static class ValidationMessages
    {
        public static string LongueurMaximum => "Le champ {0} ne doit pas dépasser {1} caractères.";
    }
}
