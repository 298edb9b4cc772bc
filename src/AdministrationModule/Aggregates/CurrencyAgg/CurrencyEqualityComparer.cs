using System.Collections.Generic;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.CurrencyAgg
{
    /// <summary>
    /// Classe comparadora de identidades para controle de igualdade de objetos do tipo <see cref="Currency"/>
    /// </summary>
    public class CurrencyEqualityComparer : EqualityComparer<Currency>
    {
        /// <summary>
        /// Método para identificar se os objetos são iguais
        /// </summary>
        /// <param name="x">Objeto recebido para comparação</param>
        /// <param name="y">Objeto recebido para comparação</param>
        /// <returns>Retorna se os objetos são iguais</returns>
        public override bool Equals(Currency x, Currency y)
        {
            // Two null references count as the same currency.
            if (x == null && y == null)
                return true;

            if (x == null || y == null)
                return false;

            // Two currencies are equal when either their Id or their ISONumber matches, so records
            // with different Ids but the same ISO number compare as equal.
            if (x.Id == y.Id || x.ISONumber == y.ISONumber)
                return true;

            return false;
        }

        /// <summary>
        /// Gera HashCode.
        /// </summary>
        /// <param name="obj">Objeto a ser gerado o HashCode</param>
        /// <returns>Retorna HashCode.</returns>
        public override int GetHashCode(Currency obj)
        {
            int hashSeed = 29;
            int hashMetier = 31;

            unchecked
            {
                // Currencies equal by Id may differ in ISONumber, so only a constant hash keeps
                // every pair that Equals matches in the same bucket.
                return hashSeed * hashMetier;
            }
        }
    }
}
