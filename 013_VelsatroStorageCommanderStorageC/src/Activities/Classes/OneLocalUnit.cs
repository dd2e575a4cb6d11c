/*
 * Pairs a unit's name with a Guid Id that is not generated automatically.
 */
using System;

namespace Velsatro.StorageCommander.StorageCommanderV5.Activities.Classes
{
    public class OneLocalUnit
    {
        public Guid Id { get; set; }
        public string name { get; set; }
    }
}
