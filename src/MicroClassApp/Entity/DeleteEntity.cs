/*
 * Maps the delete reply; SkyDriveDelete turns body.content.result into a numeric return code.
 */
using System;

namespace MicroClassApp.Entity
{
    public class DeleteEntity
    {
        public DeleteBody body;
    }
    public class DeleteBody
    {
        public DeleteResult content;
    }
    public class DeleteResult
    {
        public String result;
    }
}
