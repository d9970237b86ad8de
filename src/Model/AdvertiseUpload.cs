/*
 * Form data for uploading an ad: title, product name, full and short descriptions, publisher and
 * media-type ids as strings, a preview image, media links and integer category ids.
 */
namespace Mitenex.Business.Server.Model
{
    using System;
    using System.Collections.Generic;
    
    public class AdvertiseUpload
    {

        public string Title { get; set; }

        public string ProductName { get; set; }

        public string Description { get; set; }

        public string PublisherId { get; set; }

        public string MediaTypeId { get; set; }

        public string PreviewImg { get; set; }

        public string ShortDes { get; set; }

        public List<string> MediaLink { get; set; }

        public List<int> Categories { get; set; }

    }

}
