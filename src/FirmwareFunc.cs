namespace MA5042
{
    /// <summary>
    /// Runs a firmware upload on a worker thread for the FirmwareUpdate form set in p.
    /// </summary>
    public class FirmwareFunc
    {
        public FirmwareUpdate p;

        public void Excute()
        {
            p.m_bTheadIsOn = false;
        }

        public void ExcuteEthernet()
        {
            p.m_bTheadIsOn = false;
        }

        public void ExcuteFrontPanel()
        {
            p.m_bTheadIsOn = false;
        }
    }
}
