/*
 * Sets up the contracts for an embedded smart card application: a manifest that names it, a
 * context for setting a transaction timeout during initialization, and a context for disabling a
 * station during production. An abstract app class offers overridable hooks that each report
 * success by default.
 */
using Calbevex.ExtApp;
using Calbevex;
using System.Collections.Generic;
using Calbevex.ExtApp.Machine;

namespace Calbevex.SmartCard.App.Embedded
{
    public interface IInitializationContext
    {
        void SetTransactionTimeout(int transactionTimeout);
    }

    public interface IProductionContext 
    {
        bool DisableStation();
    }
    public sealed class SmartCardManifest : Manifest
    {
        public SmartCardManifest():base("Embedded Smart Card", "EDL 1.0", "EDL 1.0") {}
    }

    public abstract class SmartCardApp : ExtApp.App
    {
        /// <summary>
        /// Every hook returns success unless overridden, so a subclass overrides only the stages it
        /// needs.
        /// </summary>
        public virtual AppStatus Initialize(ISmartCardAppInstance appInstance, IController controller, IInitializationContext context, IDictionary<string, byte[]> data)
        {
            return AppStatus.Success;
        }

        /// <summary>
        /// Because obj is passed by reference, an override can replace it, and the caller sees the
        /// new object.
        /// </summary>
        public virtual RuntimeStatus PrepareData(ISmartCardAppInstance appInstance, IDictionary<string, byte[]> data, ref object obj)
        {
            return RuntimeStatus.Success;
        }

        public virtual ProductStatus ProcessChip(ISmartCardAppInstance appInstance, IProductionContext context, IDictionary<string, byte[]> data, object obj)
        {
            return ProductStatus.Success;
        }

        public virtual AppStatus PostProcess(ISmartCardAppInstance appInstance, IController controller, IIndexedStationValues stationValues)
        {
            return AppStatus.Success;
        }
    }
}
