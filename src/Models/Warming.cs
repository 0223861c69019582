/*
 * Row shape of the Warming table, keyed by WarmingId. TeamId and RoundId name Team and Round rows
 * by id, though the schema declares no constraint linking them.
 */
using System;

namespace MvcApplication3.Models
{
    public class Warming
    {
        public int WarmingId { get; set; }
        public string Nom { get; set; }
        public string Titre { get; set; }
        public DateTime Date { get; set; }
        public int TeamId { get; set; }
        public int RoundId { get; set; }
        public string Exercice1 { get; set; }
        public string Exercice2 { get; set; }
        public string Exercice3 { get; set; }
        public string Exercice4 { get; set; }
    }
}
