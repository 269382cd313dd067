// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using Kingdee.BOS;

namespace Kingdee.K3.MFG.Contracts.Common
{
    public interface ILicenseVerifierService
    {
        void CheckAppGroupAndConcurrent(Context ctx, string groupName, string formId);
        void CheckEKanbanLicense(Context ctx);
        void CheckFeatureOfInteractiveKanban(Context ctx);
        void CheckFeatureOfOnLightCall(Context ctx);
        void CheckFeatureOfSFS(Context ctx);
        void CheckFeatureOfWorkshopMobileQC(Context ctx);
        void CheckHasSCXSCFeature(Context ctx);
        void CheckMobileReport(Context ctx);
        void CheckWisdomWorkshop(Context ctx);
    }
}
