/*
 * Converts quantities between operation, product and base units of a material, and rounds a
 * converted quantity to a unit's precision. The four Calc methods each open
 * IOperUnitConvertService through MFGServiceFactory, pass their arguments on, and close the
 * service in finally. getPrecisionQty works locally instead: it reads Precision and RoundType from
 * a unit DynamicObject and hands them to MathUtil.Round. unitTransHeadQty and unitTransOperQty go
 * unchanged to the service in CalcBaseQty, CalcOperQty and CalcProQtyByOper.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;
using System;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    public class OperUnitConvertServiceHelper
    {
        /// <summary>
        /// 计算基本单位数量
        /// </summary>
        public static decimal CalcBaseQty(Context ctx, long materialId, long prdUnitId, decimal unitTransHeadQty, decimal unitTransOperQty, decimal operQty, DynamicObject baseUniInfo)
        {
            IOperUnitConvertService service = Contracts.MFGServiceFactory.GetOperUnitConvertService(ctx);
            try
            {
                // baseUniInfo is handed to the service as given; this helper does not read it.
                return service.CalcBaseQty(ctx, materialId, prdUnitId, unitTransHeadQty, unitTransOperQty, operQty, baseUniInfo);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 计算作业单位数量
        /// </summary>
        public static decimal CalcOperQty(Context ctx, long materialId, long prdUnitId, long baseUnitId, decimal unitTransHeadQty, decimal unitTransOperQty, decimal baseQty, DynamicObject operUnitInfo)
        {
            IOperUnitConvertService service = Contracts.MFGServiceFactory.GetOperUnitConvertService(ctx);
            try
            {
                return service.CalcOperQty(ctx, materialId, prdUnitId, baseUnitId, unitTransHeadQty, unitTransOperQty, baseQty, operUnitInfo);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 计算产品单位数量
        /// </summary>
        public static decimal CalcProQtyByOper(Context ctx, decimal unitTransHeadQty, decimal unitTransOperQty, decimal operQty, DynamicObject proUnitInfo)
        {
            // ctx is used only to obtain the service here. The service's CalcProQtyByOper receives
            // no context, only the two transfer quantities, operQty and proUnitInfo.
            IOperUnitConvertService service = Contracts.MFGServiceFactory.GetOperUnitConvertService(ctx);
            try
            {
                return service.CalcProQtyByOper(unitTransHeadQty, unitTransOperQty, operQty, proUnitInfo);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 根据基础单位数量转换产品单位数量
        /// </summary>
        public static decimal CalcProQtyByBase(Context ctx, long materialId, long prdUnitId, long baseUnitId, decimal baseQty)
        {
            IOperUnitConvertService service = Contracts.MFGServiceFactory.GetOperUnitConvertService(ctx);
            try
            {
                // This conversion starts from a base quantity and is keyed by material and unit
                // ids. Unlike CalcProQtyByOper, it takes no unit-info object.
                return service.CalcProQtyByBase(ctx, materialId, prdUnitId, baseUnitId, baseQty);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 单位转换后的数量精度处理
        /// </summary>
        /// <param name="qty"></param>
        /// <param name="unitInfo"></param>
        /// <returns></returns>
        public static decimal getPrecisionQty(decimal qty, DynamicObject unitInfo)
        {
            // 小数位数
            int precision = Convert.ToInt32(unitInfo["Precision"]);

            // 精度方式，1:四舍五入;2:向上进位;3:向下舍弃
            string strRoundType = Convert.ToString(unitInfo["RoundType"]);
            // MidPointRounding is set before the switch. That way RoundType "1", an empty string
            // (Convert.ToString of null gives an empty string) and any unrecognized code all end
            // up rounding by MidPointRounding.
            BOS.RoundMode roundType = BOS.RoundMode.MidPointRounding;

            // Example: a RoundType of "2" selects AwayFromZero and "3" selects ToZero, while "4"
            // reaches default and leaves MidPointRounding in place.
            switch (strRoundType)
            {
                case "1":
                    roundType = BOS.RoundMode.MidPointRounding;
                    break;
                case "2":
                    roundType = BOS.RoundMode.AwayFromZero;
                    break;
                case "3":
                    roundType = BOS.RoundMode.ToZero;
                    break;
                default:
                    break;
            }

            // precision comes from Convert.ToInt32, so a null Precision value gives 0 decimal
            // places. Whatever int results is passed to MathUtil.Round without a range check.
            return MathUtil.Round(qty, precision, roundType);
        }
    }
}
