using System;
using System.Threading;

namespace Domain.Seedwork
{
    /// <summary>
    /// Base class of every entity: its identity and the stamps of who created and last changed it.
    /// </summary>
    public abstract class Entity
    {
        private static int lastSequentialId;

        public Guid Id { get; private set; }

        /// <summary>
        /// Number given with the identity, in the order identities were made in this process.
        /// </summary>
        public int SequentialId { get; private set; }

        public string CreatedBy { get; set; }

        public DateTime CreatedDate { get; set; }

        public string ModifiedBy { get; set; }

        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// Gives the entity a new identity, so it never has an empty id once a factory returns it.
        /// </summary>
        public void GenerateNewIdentity()
        {
            Id = Guid.NewGuid();
            SequentialId = Interlocked.Increment(ref lastSequentialId);
        }

        /// <summary>
        /// Replaces the identity with a given one, as a duplicate that keeps its source's identity.
        /// </summary>
        public void ChangeCurrentIdentity(Guid id, int sequentialId)
        {
            Id = id;
            SequentialId = sequentialId;
        }
    }
}
