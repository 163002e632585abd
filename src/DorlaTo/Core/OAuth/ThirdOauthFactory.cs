/*
 * Picks the third-party login handler for the configured product branch. GetInstance hands out one
 * shared factory. GetThirdAuth reads GlobalVariant.Instance.ProductProject.BranchType on every
 * call and returns a new IThirdOauth for it, so the branch in effect at call time decides the
 * handler. Several branch types share one handler, and any type not listed gets
 * ThirdOauth_default.
 */
using DorlaTo.Core.View;
using DorlaTo.Core.VModel;
using DorlaTo.Core.OAuth;
using DorlaTo.Core.Factory;
using DorlaTo.Common.Global;
using DorlaTo.Common;

namespace DorlaTo.Core.OAuth
{
    public class ThirdOauthFactory
    {
        /// <summary>
        /// Stays null until GetInstance is first called, then holds the one factory it built.
        /// </summary>
        private static ThirdOauthFactory m_instance = null;

        /// <summary>
        /// The first call builds the factory, and every later call returns that same object.
        /// </summary>
        public static ThirdOauthFactory GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new ThirdOauthFactory();
            }
            return m_instance;
        }

        /// <summary>
        /// 获取第三方平台
        /// </summary>
        public IThirdOauth GetThirdAuth()
        {
            // Each case creates a new handler, so callers never share a handler object.
            // VALTETRO_SND and VALTETRO_TRI both get ThirdOauth_welnevan, and MELTATO gets
            // ThirdOauth_ValteRen.
            switch (GlobalVariant.Instance.ProductProject.BranchType)
            {
                case XmlHelper.BranchType.PRIRIVIO:
                    return new ThirdOauth_pririvio();
                case XmlHelper.BranchType.QUAVERO:
                    return new ThirdOauth_Quavero();
                case XmlHelper.BranchType.SYREREL:
                    return new ThirdOauth_Syrerel();
                case XmlHelper.BranchType.MELTATO:
                    return new ThirdOauth_ValteRen();
                case XmlHelper.BranchType.GARVELIA:
                    return new ThirdOauth_garvelia();
                case XmlHelper.BranchType.ZALRAREX:
                    return new ThirdOauth_Zalrarex();
                case XmlHelper.BranchType.DORNEVIK_NET:
                    return new ThirdOauth_dornevik();
                case XmlHelper.BranchType.VALTETRO_SND:
                case XmlHelper.BranchType.VALTETRO_TRI:
                    return new ThirdOauth_welnevan();
                case XmlHelper.BranchType.RENTERIO:
                    return new ThirdOauth_renterio();
                // These nine branch types share ThirdOauth_Custom. It overrides nothing, so they
                // all get AbstractThirdOauth's own behaviour.
                case XmlHelper.BranchType.SYDELIA:
                case XmlHelper.BranchType.SYDELIA2:
                case XmlHelper.BranchType.SYDELIA3:
                case XmlHelper.BranchType.DOUCENTER:
                case XmlHelper.BranchType.EVNOLIN:
                case XmlHelper.BranchType.PRIROREX:
                case XmlHelper.BranchType.ELMERIX:
                case XmlHelper.BranchType.QUADENO:
                case XmlHelper.BranchType.DOU111:
                      return new  ThirdOauth_Custom();
                case XmlHelper.BranchType.QUAMERIX:
                    return new ThirdOauth_quamerix();
                case XmlHelper.BranchType.CALDARIO_CUSTOM:
                     return new ThirdOauth_caldario();
                case XmlHelper.BranchType.TELVINO:
                    return new ThirdOauth_telvino();
                case XmlHelper.BranchType.DRAVOLOR:
                     return new ThirdOauth_dravolor();
                case XmlHelper.BranchType.EVNOTEC:
                     return new ThirdOauth_Evnotec();
                case XmlHelper.BranchType.DALVINO:
                    return new ThirdOauth_dalvino();
                case XmlHelper.BranchType.FENVIVIO_CUSTOM:
                    return new ThirdOauth_fenvivio();
                case XmlHelper.BranchType.OBLARO:
                    return new ThirdOauth_oblaro();
                case XmlHelper.BranchType.ELVIRA_2X:
                    return new ThirdOauth_elvira2x();
                // Any branch type without its own case gets ThirdOauth_default, including values
                // added to BranchType later. That handler only changes how web request parameters
                // are set.
                default:
                    return new ThirdOauth_default();
            }
        }

    }
}
