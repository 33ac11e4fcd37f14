using System.Collections.Generic;
using System.Threading.Tasks;
using ZapDreamBoxLibrary.Helper;

namespace ZapDreamBoxLibrary.BusinessLogic
{
    public class DataLayerBusinessLogic
    {
        /// <summary>
        /// Every bouquet of the receiver with its channels. With useCache, a list read in the last
        /// 20 minutes from the same receiver is reused. On failure the list is empty, IsError is set
        /// and Message tells why.
        /// </summary>
        public async Task<BouquetList> GetEnigma2BouquetsAndChannels(DreamBoxSettings settings, bool useCache)
        {
            if (!useCache)
            {
                return await LoadBouquets(settings);
            }

            return await Task.Run(() => Caching.GetOrSet("Bouquets_" + settings.IPAddress + ":" + settings.Port,
                () => LoadBouquets(settings).Result));
        }

        private static async Task<BouquetList> LoadBouquets(DreamBoxSettings settings)
        {
            var bl = new Enigma2BusinessLogic(settings);
            var result = new BouquetList();
            var bouquets = await bl.GetServiceList();
            if (bouquets.IsError)
            {
                result.IsError = true;
                result.Message = bouquets.Error;
                return result;
            }

            foreach (var bouquet in bouquets.Services ?? new List<Service>())
            {
                var channels = await bl.GetServiceList(bouquet.Reference);
                if (channels.IsError)
                {
                    result.Clear();
                    result.IsError = true;
                    result.Message = channels.Error;
                    return result;
                }

                channels.Services = channels.Services ?? new List<Service>();
                result.Add(new Bouquet { Reference = bouquet.Reference, Name = bouquet.Name, Channels = channels });
            }

            return result;
        }
    }
}
