namespace ElsaZa.Properties
{
    // A class (not a namespace) so that "using ElsaZa.Properties;" reaches Translations.String.
    internal static class Translations
    {
        /// <summary>
        /// The program's French texts.
        /// </summary>
        internal static class String
        {
            /// <summary>{0} first date, {1} last date.</summary>
            public const string List_of_invoices_text = "Liste des factures du {0} au {1}";
            public const string Product_quantity = "Quantité";
            /// <summary>{0} day, {1} total HT, {2} total TTC, {3} currency.</summary>
            public const string Totals_text = "Total du {0} : {1:0.00} {3} HT, {2:0.00} {3} TTC";
            /// <summary>{0} purchases, {1} sales, {2} margin, {3} currency.</summary>
            public const string Totals_excluding_taxes_text = "Total HT : achats {0:0.00} {3}, ventes {1:0.00} {3}, marge {2:0.00} {3}";
            public const string Totals_including_taxes_text = "Total TTC : achats {0:0.00} {3}, ventes {1:0.00} {3}, marge {2:0.00} {3}";
            /// <summary>{0} lowest, {1} highest amount.</summary>
            public const string Price_range_message = "Le montant doit être supérieur à {0} et inférieur à {1}.";
            public const string Select_payment_type_message = "Sélectionnez un type de paiement.";
            public const string Greater_price_message = "Le montant dépasse le reste à payer.";
            public const string Confirm_payment_message = "Confirmer le paiement ?";
            public const string Validate_information_message = "Vérifiez les informations saisies.";
            public const string Tooltip_price_text = "Chiffres uniquement";
            public const string Type_payment_open_message = "La fenêtre des types de paiement est déjà ouverte.";
        }
    }
}
